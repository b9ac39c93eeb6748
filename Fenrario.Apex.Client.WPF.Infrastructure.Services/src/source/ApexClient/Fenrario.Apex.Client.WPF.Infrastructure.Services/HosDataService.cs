/*
 * Wraps four IQueryService calls for HOS data: rule sets, rule set validation, the ELD compliance
 * date and compliance company settings. Each method sends a request with the SessionHeader built
 * once in the constructor, and keeps an ApplicationWaitService and a debug log scope open for the
 * duration of the call. On any exception it reports through ServiceTool.HandleServerException and
 * returns its fallback value instead of throwing. Callers therefore cannot tell a failure from a
 * null response by the return value alone.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class HosDataService : IHosDataService
    {
        private IQueryService _queryService;
        private ICustomLogger _customLogger;
        /// <summary>
        /// Built once from the UserSession given at construction; every later request reuses this
        /// GUID.
        /// </summary>
        private SessionHeader _sessionHeader;

        public HosDataService(IQueryService queryService, UserSession userSession, ICustomLogger customLogger)
        {
            _queryService = queryService;
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
        }

        public List<HosRuleSet> GetHosRuleSets()
        {
            // Starts empty, so a failure or a null response returns an empty list, never null.
            var results = new List<HosRuleSet>();
            try
            {
                var request = new RetrieveHosRuleSetsRequest(_sessionHeader);
                // The wait service is disposed when the block exits, including when the server
                // call throws.
                using (new ApplicationWaitService())
                {
                    using (_customLogger.CreateDebugScope("IQueryService.RetrieveHosRuleSets"))
                    {
                        RetrieveHosRuleSetsResponse response = _queryService.RetrieveHosRuleSets(request);
                        if (response != null)
                        {
                            // A null result array makes AddRange throw, which lands in the catch
                            // and yields the empty list.
                            results.AddRange(response.RetrieveHosRuleSetsResult);
                            _customLogger.LogDebug(string.Format("Retrieved {0} HOS rule sets from the server.", response.RetrieveHosRuleSetsResult.Length));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "HosDataService.GetHosRuleSets", ProjectResources.ItemRetrievalAction, _customLogger);
            }
            return results;
        }

		public HosRulesValidationResult ValidateHosRuleSets(ValidateHosRulesParameters parameters)
		{
			// The fallback is an empty HosRulesValidationResult rather than null; a null result
			// from the server, though, is passed through as null.
			var validationResult = new HosRulesValidationResult();
			try
			{
				var request = new ValidateHosRuleSetsRequest(_sessionHeader, parameters);
				using (new ApplicationWaitService())
				{
					using (_customLogger.CreateDebugScope("IQueryService.ValidateHosRuleSets"))
					{
						ValidateHosRuleSetsResponse response = _queryService.ValidateHosRuleSets(request);
						if (response != null)
						{
							validationResult = response.ValidateHosRuleSetsResult;
							_customLogger.LogDebug("Validated HOS rule sets on the server.");
						}
					}
				}
			}
			catch (Exception ex)
			{
				ServiceTool.HandleServerException(ex, "HosDataService.ValidateHosRuleSets", ProjectResources.ItemRetrievalAction, _customLogger);
			}
			return validationResult;
		}

		public DateTime? GetEldComplianceDate()
		{
			// Stays null on failure or a null response, which is the same value as a server result
			// holding no date.
			DateTime? date = null;
			try
			{
				var request = new RetrieveEldComplianceDateRequest(_sessionHeader);
				using (new ApplicationWaitService())
				{
					using (_customLogger.CreateDebugScope("IQueryService.RetrieveEldComplianceDate"))
					{
						RetrieveEldComplianceDateResponse response = _queryService.RetrieveEldComplianceDate(request);
						if (response != null)
						{
							date = response.RetrieveEldComplianceDateResult;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ServiceTool.HandleServerException(ex, "HosDataService.RetrieveEldComplianceDate", ProjectResources.ItemRetrievalAction, _customLogger);
			}
			return date;
		}

		public ComplianceCompanySettings GetComplianceCompanySettings()
		{
			// Null here means failure, a null response or no settings; this method does not
			// distinguish the three.
			ComplianceCompanySettings companySetting = null;
			try
			{
				var request = new RetrieveComplianceCompanySettingsRequest(_sessionHeader);
				using (new ApplicationWaitService())
				{
					using (_customLogger.CreateDebugScope("IQueryService.RetrieveComplianceCompanySettings"))
					{
						RetrieveComplianceCompanySettingsResponse response = _queryService.RetrieveComplianceCompanySettings(request);
						if (response != null)
						{
							companySetting = response.RetrieveComplianceCompanySettingsResult;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ServiceTool.HandleServerException(ex, "HosDataService.RetrieveComplianceCompanySettings", ProjectResources.ItemRetrievalAction, _customLogger);
			}
			return companySetting;
		}
    }
}
