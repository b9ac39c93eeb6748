/*
 * Keeps a user's MindTouch group memberships in step with the application's purchased modules and
 * builds single sign-on links into MindTouch. PerformSingleSignOnAsync authenticates with an
 * impersonation token to learn the user's numeric MindTouch id, and maps PurchasedModules to group
 * names through the configuration service. It then reads the user's current groups, deletes the
 * extra memberships concurrently and adds the missing ones one at a time. GetHelpUri resolves a
 * context key to a page id, asks MindTouch for that page's UI address and wraps it in a sign-on
 * link. Subclasses supply the default username, and PurchasedModules must be filled before
 * syncing.
 */
using Microsoft.IdentityModel.Tokens;
using Fenrario.Base.MindTouch.Interfaces;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using log4net;

namespace Fenrario.Base.MindTouch
{
    public abstract class MindTouchService : IMindTouchService
    {
        //ImpersonationTokenFormat: {TimeStamp}_{Hash}_={Login}
        //Hash="#MD5(username + ":" + timestamp + ":" + apikey)"
        private const string ImpersonationTokenFormat = "imp_{0}_{1}_={2}";
        private const string AuthenticationHashFormat = "{0}:{1}:{2}";
        /// <summary>
        /// Placeholders take the base server URL, the URL-encoded impersonation token and the
        /// redirect target, which is inserted exactly as given.
        /// </summary>
        private const string AuthenticationUrlFormat = "{0}/@api/deki/users/authenticate?authtoken={1}&redirect={2}";

        private readonly IMindTouchConfigurationService _mindTouchConfigurationService;
        protected readonly ILog _logger = LogManager.GetLogger(typeof(MindTouchService));
        /// <summary>
        /// Used only to parse response text into a token in ExtractIdFromJwt.
        /// </summary>
        private readonly JwtSecurityTokenHandler _tokenHandler = new JwtSecurityTokenHandler();

        protected MindTouchService(IMindTouchConfigurationService mindTouchConfigurationService)
        {
            // Starts empty, so a sync that runs before the subclass sets modules removes the user
            // from every current group.
            PurchasedModules = new List<string>();
            _mindTouchConfigurationService = mindTouchConfigurationService;
        }

        /// <summary>
        /// Exceptions from any step are logged and rethrown. CallApi failures do not arrive here as
        /// exceptions, because CallApi logs them and returns null instead.
        /// </summary>
        public async Task PerformSingleSignOnAsync(string email)
        {
            try
            {
                //call to get user id and reset user groups
                var mindTouchId = await AuthenticateAsync(email);

                //get list of mindtouch groups from fenrarioModules 
                //call to remove all user from groups not in list (to catch no longer authorized)
                if (mindTouchId != null)
                {
                    // Computed only after a valid id is found; an empty list means every current
                    // membership gets removed.
                    var authorizedGroups = GetAuthorizedGroups();

                    //call to add all user to groups in list (to catch new authorizations)
                    await ClearAndReAddUserAuthorizedGroups((int)mindTouchId, authorizedGroups);
                }
                else
                {
                    // Reached when the authenticate call fails or returns an empty body; group
                    // memberships are left untouched.
                    _logger.Warn($"Unable to find MindTouch Id for user {email}");
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception.Message, exception);
                throw;
            }
        }

        /// <summary>
        /// Function to get Jwt url for user and Authenticate by MindTouch
        /// </summary>
        /// <param name="username">user* to be authenticated, format: imp_{TimeStamp}_{Hash}_={Login}</param>
        /// <returns></returns>
        /// <exception cref="UriFormatException">When Url isn't created correctly</exception>
        public Uri GetSingleSignOnUri(string username = "", string redirectUrl = "")
        {
            // The token is built even when a redirect is given, and an empty username falls back
            // to GetUsername inside the token builder.
            var impersonationToken = GetImpersonationAuthenticationToken(username);

            if (string.IsNullOrEmpty(redirectUrl))
            {
                // Also covers a null redirect, for example when GetMindTouchHelpUrlAsync found no
                // uri.ui, so the link then lands on the configured Fenrario URL.
                redirectUrl = MindTouchFenrarioServerUrl;
            }

            var mindTouchAuthUrl = string.Format(AuthenticationUrlFormat, MindTouchServerUrl, impersonationToken, redirectUrl);

            _logger.Info($@"Help Url: {redirectUrl}");

            return new Uri(mindTouchAuthUrl);
        }

        /// <summary>
        /// Must be non-null when PerformSingleSignOnAsync runs, since GetAuthorizedGroups iterates
        /// over it.
        /// </summary>
        public List<string> PurchasedModules { get; set; }

        /// <summary>
        /// Try to get the MindTouch Help URI.
        /// </summary>
        /// <param name="identifier">key of the context help page mapping</param>
        /// <returns></returns>
        public async Task<Uri> GetHelpUri(string identifier)
        {
            Uri uri;
            if (string.IsNullOrWhiteSpace(identifier))
            {
                _logger.Info("Getting Single SignOn Uri with no identifier.");
                uri = GetSingleSignOnUri();
            }
            else
            {
                // Only identifiers listed in ContextHelpMapping reach the page lookup; unknown
                // keys fall back to the root sign-on link.
                if (_mindTouchConfigurationService.TryGetPageId(identifier, out var pageId))
                {
                    // May return null, in which case GetSingleSignOnUri supplies the default
                    // redirect; a response that cannot be read as XML throws out of this method.
                    var webHelpUri = await GetMindTouchHelpUrlAsync(pageId);
                    uri = GetSingleSignOnUri(string.Empty, webHelpUri);
                }
                else
                {
                    _logger.Warn(
                        $"Unable to create the help url for identifier {identifier}. Redirecting to the help root.");
                    uri = GetSingleSignOnUri();
                }
            }

            return uri;
        }

        /// <summary>
        /// These are read through on every access, so they are null when the configuration file
        /// failed to load.
        /// </summary>
        protected string MindTouchServerUrl => _mindTouchConfigurationService.ServerUrl;

        protected string MindTouchFenrarioServerUrl => _mindTouchConfigurationService.MindTouchFenrarioServerUrl;

        protected string MindTouchApiKey => _mindTouchConfigurationService.ApiKey;

        /// <summary>
        /// Supplies the login to impersonate whenever a caller passes no username.
        /// </summary>
        protected abstract string GetUsername();

        /// <summary>
        /// Fetches the page's metadata with the API key header and returns the text of the uri.ui
        /// element under the page root. The body is parsed as XML whatever the status code, and a
        /// body that is not XML makes LoadXml throw.
        /// </summary>
        private async Task<string> GetMindTouchHelpUrlAsync(int id)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("X-ApiKey", MindTouchApiKey);

                var contextServiceUrl = $@"{MindTouchServerUrl}/@api/deki/pages/{id}";

                using (var response = await client.GetAsync(contextServiceUrl))
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    // With no resolver, DTDs and external entities named in the response are not
                    // fetched during LoadXml.
                    var helpXml = new XmlDocument { XmlResolver = null };
                    helpXml.LoadXml(jsonString);

                    var uriUi = helpXml.DocumentElement?.SelectSingleNode("/page/uri.ui");
                    // A missing or blank element leads to the warning below and a null result.
                    if (uriUi != null && !string.IsNullOrWhiteSpace(uriUi.InnerText))
                    {
                        return uriUi.InnerText;
                    }
                }
            }

            _logger.Warn($"Invalid response for MindTouch Help page id = {id}");

            return null;
        }

        private async Task<int?> AuthenticateAsync(string username = "")
        {
            // Builds the full sign-on URI, then replaces the text of both configured base URLs
            // with empty text. What remains is a path and query that CallApi sends relative to
            // ServerUrl.
            var userJwt = GetSingleSignOnUri(username).ToString().Replace(MindTouchFenrarioServerUrl, string.Empty).Replace(MindTouchServerUrl, string.Empty);

            var response = await CallApi(userJwt, Method.Get);

            // An empty or failed response gives null, so the caller logs a warning instead of
            // parsing.
            return string.IsNullOrEmpty(response) ? (int?)null : ExtractIdFromJwt(response);
        }

        /// <summary>
        /// Given a JWT token, parses it and gets the Mind Touch ID.
        /// </summary>
        /// <param name="jwt"></param>
        /// <returns></returns>
        private int? ExtractIdFromJwt(string jwt)
        {
            // The response body is expected to be a JWT whose subject holds the numeric id; text
            // the handler cannot read makes ReadToken throw, and PerformSingleSignOnAsync logs and
            // rethrows that exception.
            if (_tokenHandler.ReadToken(jwt) is JwtSecurityToken token)
            {
                // For example, a subject of "42" gives 42; a non-numeric subject is logged and
                // yields null.
                if (int.TryParse(token.Subject, out var mindTouchId))
                {
                    _logger.Info($"Successfully parsed Mind Touch identifier {mindTouchId}");
                    return mindTouchId;
                }

                _logger.Error($"Unable to parse the Mind Touch identifier, value was {token.Subject}");
            }
            else
            {
                _logger.Error("Unable to parse the JWT token.");
            }

            return null;
        }

        /// <summary>
        /// Given a list of Fenrario modules, loops over the collection getting the corresponding mindtouch value from each
        /// </summary>
        /// <returns>list of mindtouch groups</returns>
        private List<string> GetAuthorizedGroups()
        {
            var mindTouchModules = new List<string>();

            // Modules without a mapping are skipped. Two modules mapped to the same group add it
            // twice, and the duplicate is later posted twice.
            foreach (var fenrarioModule in PurchasedModules)
            {
                if (_mindTouchConfigurationService.TryGetMindTouchModuleFromRNAModule(fenrarioModule, out var mindTouchModule))
                {
                    _logger.Info($"Adding {mindTouchModule} to authorized groups for user.");
                    mindTouchModules.Add(mindTouchModule);
                }
            }


            _logger.Info($@"{mindTouchModules.Count} Authorized Groups for user.");

            return mindTouchModules;
        }

        /// <summary>
        /// Given a list of user groups, gets each one to remove the user from in MindTouch
        /// </summary>
        /// <param name="userId">the id of the mind touch user to remove</param>
        /// <param name="groups">list of groups to remove the user from</param>
        /// <returns>success of removals</returns>
        private async Task RemoveUserFromGroups(int userId, List<string> groups)
        {
            // Select is lazy: the DELETE calls start when Task.WhenAll enumerates the sequence,
            // and they all run concurrently.
            var groupTasks = groups.Select(groupId =>
            { 
                // The group name is URL-encoded twice and placed after "=" in the path; for
                // example, "a b" becomes "a+b" and then "a%2bb".
                string endpoint = $"/@api/deki/groups/={HttpUtility.UrlEncode(HttpUtility.UrlEncode(groupId))}/users/{userId}";

                return CallApi(endpoint, Method.Delete);
            });

            try
            {
                // CallApi catches its own errors and returns null, so a failed delete normally
                // appears as a log entry there rather than reaching this catch.
                await Task.WhenAll(groupTasks);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error calling MindTouch delete user from groups: {ex.Message}", ex);
            }

        }

        /// <summary>
        /// Given a userId, GETs from MindTouch the list of groups a user is part of
        /// </summary>
        /// <param name="userId">the MindTouch user id</param>
        /// <returns>Xml document with group names to remove a user from</returns>
        private async Task<List<string>> GetMindTouchUserGroups(int userId)
        {
            // A failed GET yields null, and XDocument.Parse then throws ArgumentNullException,
            // which ends the sync through the rethrow in PerformSingleSignOnAsync.
            var mindTouchUser = await GetUser(userId);

            var removeFromUserGroupsXmlDoc = XDocument.Parse(mindTouchUser);

            // Collects every groupname element nested at any depth inside any group element, in
            // document order.
            var mindTouchUserGroups = removeFromUserGroupsXmlDoc
                .Descendants(XName.Get("group"))
                .SelectMany(group => group
                    .Descendants(XName.Get("groupname"))
                    .Select(groupName => groupName.Value))
                .ToList();

            return mindTouchUserGroups;
        }

        /// <summary>
        /// Gets user from MindTouch
        /// </summary>
        /// <param name="userId">MindTouch user id</param>
        /// <returns></returns>
        private Task<string> GetUser(long userId)
        {
            string endpoint = $"/@api/deki/users/{userId}";

            return CallApi(endpoint, Method.Get);
        }

        /// <summary>
        /// Only 200 OK counts as success. Any other status, such as 201 or 204, is logged and
        /// returns null, as does any exception thrown while sending.
        /// </summary>
        private async Task<string> CallApi(string requestUrl, Method method, Dictionary<string, string> parameters = null, string xmlBody = "")
        {
            try
            {
                var response = await SendRequest(requestUrl, method, parameters, xmlBody);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    _logger.Warn($"Invalid call (status code {response.StatusCode}) to MindTouch API: {MindTouchServerUrl + requestUrl}. Content: {response.Content}");
                    return null;
                }

                // Returns the raw body text, which callers parse either as XML or as a token.
                return response.Content;
            }
            catch (Exception exception)
            {
                _logger.Error(exception.Message, exception);
            }

            return null;
        }

        private Task<RestResponse> SendRequest(string requestUrl, Method method, Dictionary<string, string> parameters, string xmlBody)
        {
            // A new client is created for each request, based at ServerUrl, so requestUrl must be
            // a relative path such as /@api/deki/users/42.
            var client = new RestClient(MindTouchServerUrl);

            var request = new RestRequest(requestUrl, method);

            request.AddHeader("X-ApiKey", MindTouchApiKey);

            if(parameters != null && parameters.Keys.Any())
            {
                foreach(var key in parameters.Keys)
                {
                    request.AddParameter(key, parameters[key]);
                }
            }

            _logger.DebugFormat("Calling MindTouch url: {0}", MindTouchServerUrl + requestUrl);

            if (!String.IsNullOrEmpty(xmlBody))
            {
                // With RequestBody, RestSharp uses the parameter name as the content type, so the
                // body goes out as text/xml.
                request.AddParameter("text/xml", xmlBody, ParameterType.RequestBody);
            }

           return client.ExecuteAsync(request);
        }

        /// <summary>
        /// Given a user, gets the XmlDocument with the MindTouch groups toe add the user to
        /// </summary>
        /// <param name="userId">the mind touch user id</param>
        /// <returns>a list of MindTouch group xml</returns>
        /// <remarks>https://success.mindtouch.com/Integrations/API/API_calls/PUT_users/-userid-/groups_%C2%B7_Add_a_user_to_a_series_of_groups</remarks>
        private async Task AddUserToGroups(int userId, List<string> groupNames)
        {
            // Sends one POST per group, in sequence, each inside its own try so that one failure
            // does not stop the rest; a non-200 reply only logs a warning in CallApi.
            foreach (var groupName in groupNames)
            {
                try
                {
                    // Uses the same double encoding as RemoveUserFromGroups, so both paths address
                    // a group the same way.
                    string fullyEncodedGroupName = HttpUtility.UrlEncode(HttpUtility.UrlEncode(groupName));

                    var method = $"/@api/deki/groups/={fullyEncodedGroupName}/users";

                    var payload = new StringBuilder();

                    payload.Append("<users>");
                    // For userId 42 the body is <users><user id="42" /></users>.
                    payload.Append($"<user id=\"{userId}\" />");
                    payload.Append("</users>");

                    _logger.Info($"Calling MindTouch API: {method}, payload: {payload}");

                    await CallApi(method, Method.Post, xmlBody: payload.ToString());
                }
                catch (Exception ex)
                {
                    _logger.Error($"Error calling MindTouch add user to group: {ex.Message}", ex);
                }

            }
        }

        private async Task ClearAndReAddUserAuthorizedGroups(int userId, List<string> authorizedGroups)
        {
            // Example: with current groups A and B and authorized groups B and C, the user is
            // removed from A and added to C. Matching is exact, case-sensitive string equality.
            var currentUserGroups = await GetMindTouchUserGroups(userId);

            //get all the groups the user is in, that they shouldn't be in and remove
            List<string> groupsToRemoveUserFrom = currentUserGroups.Where(
                currentUserGroup => !authorizedGroups.Contains(currentUserGroup)).ToList();

            _logger.Info($"Removing user from {groupsToRemoveUserFrom.Count} MindTouch groups.");

            var codeToAddUserInGroups = authorizedGroups.Where(
                authorizedGroup => !currentUserGroups.Contains(authorizedGroup)).ToList();

            _logger.Info($"Adding user to {codeToAddUserInGroups.Count} MindTouch groups.");

            // Removals finish before any additions start.
            await RemoveUserFromGroups(userId, groupsToRemoveUserFrom);

            await AddUserToGroups(userId, codeToAddUserInGroups);
        }

        /// <summary>
        /// Function to generate ImpersonationToken
        /// <para>Example: "imp_2010328668_643D0DEFF76D39D02237EAB67E92B866_=someuser"</para>
        /// </summary>
        /// <param name="username">Mindtouch user to be impersonated</param>
        /// <returns>ImpersonationToken to be used for authentication</returns>
        private string GetImpersonationAuthenticationToken(string username = "")
        {
            // Null, empty and whitespace-only usernames all fall back to the subclass's username.
            if (string.IsNullOrWhiteSpace(username))
            {
                username = GetUsername();
            }

            _logger.Info($"Impersonating user {username} for MindTouch");

            var timstamp = GetUnixTimeStamp();

            var hash = GetAuthenticationHash(username, timstamp, MindTouchApiKey);

            // With timestamp 1000, hash h and username ann, the token is imp_1000_h_=ann; URL
            // encoding then turns the "=" into %3d.
            var authenticationToken = string.Format(ImpersonationTokenFormat, timstamp, hash, username);

            _logger.Info($"MindTouch user {username}, Impersonation Token created");

            return HttpUtility.UrlEncode(authenticationToken);
        }

        private string GetAuthenticationHash(string username, string timestamp, string apiKey)
        {
            // For example, username ann, timestamp 1000 and key k give the input ann:1000:k, which
            // is hashed as UTF-8 bytes.
            var rawData = string.Format(AuthenticationHashFormat, username, timestamp, apiKey);

            using (var md5 = MD5.Create())
            {
                var hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(rawData));

                var hashHex = new StringBuilder();

                foreach (var hashByte in hashBytes)
                {
                    // Each byte becomes two uppercase hex digits, which are lowered below, giving
                    // 32 lowercase characters for the 16-byte digest.
                    hashHex.Append(hashByte.ToString("X2"));
                }

                return hashHex.ToString().ToLowerInvariant();
            }
        }

        private string GetUnixTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC, truncated by the int cast and returned as
            // decimal text.
            return Convert.ToString((int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds);
        }
    }
}
