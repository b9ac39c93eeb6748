using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Fenrario.Base.MindTouch.Interfaces
{
    public interface IMindTouchService
    {
        /// <summary>
        /// The setter is public, so any holder of the service can replace the whole list.
        /// </summary>
        List<string> PurchasedModules { get; set; }
        /// <summary>
        /// SSO with MindTouch - general user validation
        /// </summary>
        /// <param name="email">user email to authenticate in MindTouch</param>
        /// <returns></returns>
        Task PerformSingleSignOnAsync(string email);

        /// <summary>
        /// Provides a link to a URL for MindTouch with JWT token
        /// </summary>
        /// <param name="email">user email for token</param>
        /// <param name="redirectUrl">url to be redirected to</param>
        /// <returns>Url with jwt token and/or redirect path</returns>
        Uri GetSingleSignOnUri(string email = "", string redirectUrl = "");

        /// <summary>
        /// Unlike GetSingleSignOnUri, this is awaited and takes no email; it yields a help link for
        /// a context identifier.
        /// </summary>
        Task<Uri> GetHelpUri(string identifier);
    }
}
