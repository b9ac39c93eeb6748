/*
 * Keeps stored single sign-on tokens alive by sending them as cookies to a keep-alive endpoint and
 * saving any replacement tokens the server returns. One lazily created instance owns a repeating
 * fifteen-minute timer: StartRenewal runs one renewal immediately and then starts the timer, and
 * StopRenewal halts it. LoginPreferences must be assigned first, because each renewal reads the
 * encrypted tokens from it and writes refreshed ones back before serializing it. Each renewal
 * first checks a persistence permission flag and returns early when it is off.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation;
using System.Timers;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    internal class SingleSignOnTokenRenewer
    {
        // ReSharper disable once InconsistentNaming
        private static SingleSignOnTokenRenewer _instance;
        /// <summary>
        /// AutoReset defaults to true, so once started the timer keeps firing until StopRenewal,
        /// raising Elapsed on a thread pool thread.
        /// </summary>
        private readonly System.Timers.Timer _renewalTimer;
        private readonly CustomLogger _logger;

        private const string _loginGP2RenewalEndPoint = "/Account/KeepAliveWithRefreshToken";
        private const string ROUTENAV = "RN";

        /// <summary>
        /// forceRefresh only adds an extra ForceRefresh cookie to the request; both calls in this
        /// class use the default false.
        /// </summary>
        public void RenewSingleSignOnToken(bool forceRefresh = false)
        {
            if (!Common.Core.Models.UserPermissions.PersistGP2Token)
            {
                _logger.LogInfo("No need to persist the GP2 token...");
                return;
            }

            if (LoginPreferences == null)
            {
                _logger.LogWarning("Login Preferences is null");
                return;
            }

            _logger.LogInfo("Starting renewal of SingleSignOnToken.");
            string gp2IdToken = PasswordTool.Decrypt(LoginPreferences.EncryptedGP2Token, DataProtectionScope.CurrentUser);
            string gp2RefreshToken = PasswordTool.Decrypt(LoginPreferences.EncryptedRefreshGP2Token, DataProtectionScope.CurrentUser);

            // If either token is missing, the method returns without sending a request, because
            // both are needed as cookies below.
            if (string.IsNullOrEmpty(gp2IdToken))
            {
                _logger.LogWarning("Login Preferences - EncryptedGP2Token is null");
                return;
            }

            if (string.IsNullOrEmpty(gp2RefreshToken))
            {
                _logger.LogWarning("Login Preferences - EncryptedRefreshGP2Token is null");
                return;
            }

            try
            {
                // The DisableHttps setting picks the scheme; a missing setting converts to false,
                // which gives https.
                var encoding = Convert.ToBoolean(ConfigurationManager.AppSettings["DisableHttps"])
                    ? Uri.UriSchemeHttp
                    : Uri.UriSchemeHttps;
                var actionUrl = "clientType=" + ROUTENAV;
                var url = default(string);
                var secureBaseUrl = ConfigurationManager.AppSettings["FenrarioAnywhereLatitudeServerName"];

                if (secureBaseUrl != null && secureBaseUrl.StartsWith(encoding))
                {
                    url = string.Format("{0}{1}?{2}", secureBaseUrl, _loginGP2RenewalEndPoint, actionUrl);
                }
                else
                {
                    url = string.Format("{0}://{1}{2}?{3}", encoding, secureBaseUrl, _loginGP2RenewalEndPoint, actionUrl);
                }
                
                _logger.LogInfo(string.Format("Renewal Url: {0}", url));
                var request = (HttpWebRequest)WebRequest.Create(url);
                string domainName = secureBaseUrl.Split(':')[0];

                if (domainName.Equals(encoding))
                {
                    var urlDetails = secureBaseUrl.Split('/');

                    if (urlDetails.Length >= 3
                        && urlDetails[0].StartsWith(encoding)
                        && string.IsNullOrWhiteSpace(urlDetails[1]))
                    {
                        domainName = urlDetails[2];
                    }
                }
                
                _logger.LogInfo(string.Format("Cookie Domain Name: {0}", domainName));

                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = 0;

                // The ID and refresh tokens travel only as cookies scoped to the derived domain,
                // not in the URL or body.
                var gp2Id = new Cookie("RNA_OT1", gp2IdToken)
                {
                    Domain = domainName
                };

                var gp2Refr = new Cookie("gp2_refr", gp2RefreshToken)
                {
                    Domain = domainName
                };

                var cookieContainer = new CookieContainer();
                cookieContainer.Add(gp2Id);
                cookieContainer.Add(gp2Refr);

                if (forceRefresh)
                {
                    _logger.LogInfo("Force Refresh requested...");

                    var forceRefreshCookie = new Cookie("ForceRefresh", "true")
                    {
                        Domain = domainName
                    };

                    cookieContainer.Add(forceRefreshCookie);
                }

                request.CookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                // HttpWebRequest throws WebException for non-success status codes and network
                // errors; these land in the catch below and no tokens are changed.
                var response = (HttpWebResponse)request.GetResponse();
                var tokenUpdated = false;

                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    var jsonResponse = sr.ReadToEnd();
                    dynamic data = JsonConvert.DeserializeObject(jsonResponse);
                    tokenUpdated = Convert.ToBoolean(data.tokenRefreshedSuccessfully);
                    var errorMessage = Convert.ToString(data.error);
                    var remainingSessionTime = Convert.ToDouble(data.remainingSessionTime);
                    var retryRefreshTokenTime = Convert.ToDouble(data.retryRefreshTokenTime);
                    Console.WriteLine(jsonResponse);
                }

                // Only a true tokenRefreshedSuccessfully in the JSON reply leads to saving new
                // tokens.
                if (tokenUpdated)
                {
                    _logger.LogInfo("Token refreshed. Serialize the new token.");
                    var allCookies = response.Cookies;
                    string gp2Refresh = null;
                    string gp2IdValue = null;

                    // Each returned cookie replaces its stored token only when present, so a reply
                    // that renews just one token leaves the other as it was.
                    if (response.Cookies["gp2_refr"] != null)
                    {
                        gp2Refresh = response.Cookies["gp2_refr"].Value;
                    }

                    if (response.Cookies["RNA_OT1"] != null)
                    {
                        gp2IdValue = response.Cookies["RNA_OT1"].Value;
                    }

                    if (gp2Refresh != null)
                    {
                        _logger.LogInfo("Updating GP2 refresh token in LoginPreferences file.");
                        LoginPreferences.EncryptedRefreshGP2Token = PasswordTool.Encrypt(gp2Refresh, DataProtectionScope.CurrentUser);
                    }

                    if (gp2IdValue != null)
                    {
                        _logger.LogInfo("Updating GP2 ID token in LoginPreferences file.");
                        LoginPreferences.EncryptedGP2Token = PasswordTool.Encrypt(gp2IdValue, DataProtectionScope.CurrentUser);
                    }

                    // The renewal time is stamped in local time, and the preferences are written
                    // out even if neither cookie came back.
                    LoginPreferences.GP2TokenRenewalDateTime = DateTime.Now;
                    LoginPreferences.Serialize();
                }
                else
                {
                    _logger.LogInfo("Token refresh request bypassed...");
                }
            }
            catch (Exception ex)
            {
                // skip it for now
                Console.WriteLine(ex);
                // Failures in building, sending or reading the request are logged here and
                // swallowed, and the timer keeps running, so the next tick tries again.
                _logger.LogError(ex.Message, false);
            }
        }

        /// <summary>
        /// The first renewal runs on the caller's thread, so the first timed renewal comes fifteen
        /// minutes later.
        /// </summary>
        public static void StartRenewal()
        {
            Instance.RenewSingleSignOnToken();
            Instance._renewalTimer.Start();
        }

        public static void StopRenewal()
        {
            Instance._renewalTimer.Stop();
        }

        // ReSharper disable once InconsistentNaming
        public static SingleSignOnTokenRenewer Instance
        {
            get
            {
                // The instance is created on first access; IsInitialized checks for it without
                // creating it.
                if (_instance == null)
                {
                    _instance = new SingleSignOnTokenRenewer();
                }

                return _instance;
            }
        }

        public LoginPreferences LoginPreferences { get; set; }

        public static bool IsInitialized
        {
            get { return _instance != null; }
        }

        private SingleSignOnTokenRenewer()
        {
            _logger = new CustomLogger();
            _logger.SetLoggerName("SingleSignOnTokenRenewer");
            _renewalTimer =
                new System.Timers.Timer(TimeSpan.FromMinutes(15).TotalMilliseconds);
            _renewalTimer.Elapsed += LoggingTimerElapsed;
        }

        private void LoggingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            RenewSingleSignOnToken();           
        }
    }
}
