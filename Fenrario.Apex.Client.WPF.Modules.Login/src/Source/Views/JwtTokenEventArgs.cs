using System;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Arguments carrying the authentication tokens that were found.
    /// </summary>
    public class JwtTokenEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="token">The JWT token.</param>
        /// <param name="refreshToken">The refresh token.</param>
        public JwtTokenEventArgs(string token, string refreshToken)
        {
            // Neither value is checked, so either may be null. The internal properties can be read
            // only within this assembly.
            Token = token;
            RefreshToken = refreshToken;
        }

        /// <summary>
        /// The JWT token.
        /// </summary>
        internal string Token { get; set; }

        /// <summary>
        /// The refresh token.
        /// </summary>
        internal string RefreshToken { get; set; }
    }
}
