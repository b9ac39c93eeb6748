using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions
{
    /// <summary>
    /// Thrown when an invalid user session is encountered in <see cref="ApexServiceChannelFactory{TChannel}"/>
    /// </summary>
    public class InvalidUserSessionException : Exception
    {
        #region Constructors
        /// <summary>
        /// Exception thrown when the user's session has become invalidated by the server.
        /// </summary>
        public InvalidUserSessionException() : base("The user's session has become invalidated.  Logout complete.")
        {
        }

        #endregion
    }
}
