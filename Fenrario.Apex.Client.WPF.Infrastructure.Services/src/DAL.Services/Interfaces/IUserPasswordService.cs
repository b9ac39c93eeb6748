namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Gives access to user password service
    /// </summary>
    public interface IUserPasswordService
    {
        /// <summary>
        /// Requests a new user password to be sen to the provided user email address
        /// </summary>
        /// <param name="emailAddress">Email address to send a new password to</param>
        /// <returns>True if the operation was successful; false otherwise</returns>
        bool ResetPassword(string emailAddress);
    }
}
