/*
 * Backs the on-time delivery report form: a date range, a sort column, a group-by field, two
 * sort-direction flags and an account filter. The sort and group choices come from the report
 * definition's available values. The account choices come from the account cache plus an
 * all-accounts entry with key 0. The constructor fills the account list once and defaults to all
 * accounts. Populate restores each choice by matching the saved number, and GetReportParameters
 * sends the numbers and flags back under the same five option IDs.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class OnTimeDeliveryViewModel : DateRangeViewModel
    {
        /// <summary>
        /// These constants name the parameters that Populate reads and GetReportParameters writes.
        /// </summary>
        private const string _optionIdSortAscending = "Option_Sort_Ascending";
        private const string _optionIdSortDescending = "Option_Sort_Descending";
        private const string _optionIdSortBy = "Option_SortByColumn";
        private const string _optionIdGroupBy = "Option_GroupByField";
        private const string _optionIdAccount = "Option_Account";

        private KeyValuePair<string, int> _sortBy;
        private KeyValuePair<string, int> _groupBy;
        private bool _sortAscending;
        private bool _sortDescending;

        /// <summary>
        /// Uses a long value, where the sort and group pairs use int; 0 stands for all accounts.
        /// </summary>
        private KeyValuePair<string, long> _account;

        public OnTimeDeliveryViewModel(
            ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report,
            IEntityCache<Account> accountCache)
            : base(logger, report, parameterDefinitions)
        {
            // SortBy and GroupBy each default to the first entry their list enumerates; an empty
            // list makes First throw.
            if (SortByOptions != null)
            {
                SortBy = SortByOptions.First();
            };

            if (GroupByOptions != null)
            {
                GroupBy = GroupByOptions.First();
            };

            SortAscending = true;
            // Built once here as a copy of the cache contents, so accounts added to the cache
            // later do not appear in this view model.
            AccountOptions = new Dictionary<string, long>();
            AccountOptions.Add(
                ProjectResources.AllAccountsCaption,
                0);

            foreach (Account account in accountCache.Cache)
            {
                // Captions come from Account.ToString, so two accounts with the same text, or one
                // matching the all-accounts caption, make Add throw.
                AccountOptions.Add(account.ToString(), account.EntityKey);
            }
            // Set on the field, so no change notice is raised during construction; the pair equals
            // the all-accounts entry added above.
            _account = new KeyValuePair<string, long>(ProjectResources.AllAccountsCaption, 0);
        }

        public KeyValuePair<string, int> GroupBy
        {
            get
            {
                return _groupBy;
            }
            set
            {
                _groupBy = value;
                OnPropertyChanged("GroupBy");
            }
        }

        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                ReportParameterDefinition reportParameter = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);

                if (reportParameter != null)
                {
                    var groupByOptions = new Dictionary<string, int>();

                    foreach (ParameterValue paramVal in reportParameter.AvailableValues)
                    {
                        groupByOptions.Add(paramVal.Description, Convert.ToInt32(paramVal.Value));
                    };

                    return groupByOptions;
                }
                return null;
            }
        }

        public KeyValuePair<string, int> SortBy
        {
            get
            {
                return _sortBy;
            }
            set
            {
                _sortBy = value;
                OnPropertyChanged("SortBy");
            }
        }

        public Dictionary<string, int> SortByOptions
        {
            get
            {
                ReportParameterDefinition reportParameter = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdSortBy);

                if (reportParameter != null)
                {
                    var sortByOptions = new Dictionary<string, int>();

                    foreach (ParameterValue paramVal in reportParameter.AvailableValues)
                    {
                        sortByOptions.Add(paramVal.Description, Convert.ToInt32(paramVal.Value));
                    };

                    return sortByOptions;
                }
                return null;
            }
        }

        public bool SortAscending
        {
            get { return _sortAscending; }
            set { _sortAscending = value; OnPropertyChanged("SortAscending"); }
        }

        public bool SortDescending
        {
            get { return _sortDescending; }
            set { _sortDescending = value; OnPropertyChanged("SortDescending"); }
        }

        public KeyValuePair<string, long> Account
        {
            get { return _account; }
            set
            {
                _account = value;
                OnPropertyChanged("Account");
            }
        }

        /// <summary>
        /// Filled by the constructor; assigning a new dictionary raises no property-changed notice.
        /// </summary>
        public Dictionary<string, long> AccountOptions { get; set; }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdSortBy, SortBy.Value);
            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);
            UpdateReportParameter(_optionIdSortAscending, SortAscending);
            UpdateReportParameter(_optionIdSortDescending, SortDescending);
            // Sends 0 when all accounts is selected, and also when Account is the default pair.
            UpdateReportParameter(_optionIdAccount, Account.Value);
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (SortByOptions != null)
            {
                // The saved number is read again for each option compared; an unmatched number
                // leaves the default pair (null, 0).
                SortBy = SortByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdSortBy))));
            }

            if (GroupByOptions != null)
            {
                GroupBy = GroupByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy))));
            }

            // A saved 42 selects the account whose key is 42. A null value converts to 0 and
            // selects the all-accounts entry. An unknown 99 leaves a pair with a null caption and
            // 0.
            Account = AccountOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt64(GetParameterValue(_optionIdAccount))));

            // A null value gives false, so both flags can come back off.
            SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
            SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
