/*
 * Reads HosRuleSet lists, validates rule sets against given parameters, and reads an Eld
 * compliance date and company compliance settings.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IHosDataService
    {
        List<HosRuleSet> GetHosRuleSets();

        HosRulesValidationResult ValidateHosRuleSets(
            ValidateHosRulesParameters parameters);

        /// <summary>
        /// The result is nullable, so callers must handle the case where no date comes back.
        /// </summary>
        DateTime? GetEldComplianceDate();

        ComplianceCompanySettings GetComplianceCompanySettings();
    }
}
