using System;
using System.Collections.Generic;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
	/// <summary>
	/// View-Model for editing a RecurringOrderViewConfiguration
	/// </summary>
	public class RecurringOrderViewConfigurationViewModel : EntityViewConfigurationViewModel<RecurringOrder>
	{
        /// <summary>
        /// Holds the per-configuration grid settings, keyed by the view configuration's Key. Both
        /// loading and saving read and write this same dictionary.
        /// </summary>
        private IPlanningPersistableSettings _planningPersistableSettings;
        RecurringOrderGridSettings.WeeksColumnFormat _weeksFormat;
        RecurringOrderGridSettings.DaysColumnFormat _daysFormat;
        RecurringOrderGridSettings.WeeksColumnStartDay _weekStartDay;

        /// <summary>
        /// Constructor for the RecurringOrderViewConfigurationViewModel
        /// </summary>
        /// <param name="container"></param>
        /// <param name="logger">The logger instance to use for logging</param>
        /// <param name="userMessageService">The IUserMessageService instance to use for user message service.</param>
        /// <param name="titleInfo">The title info.</param>
        /// <param name="expressionsViewModel">The IExpressionsViewModel instance to use.</param>
        /// <param name="displayColumnsViewModel">The IDisplayColumnsViewModel instance to use.</param>
        /// <param name="planningPersistableSettings"></param>
        /// <param name="userChildrenViewModel"></param>
        /// <param name="serverPersistableDataService"></param>
        public RecurringOrderViewConfigurationViewModel(IUnityContainer container, ICustomLogger logger, IUserMessageService userMessageService, ITitleViewModel titleInfo, IExpressionsViewModel<RecurringOrder> expressionsViewModel, IDisplayColumnsViewModel displayColumnsViewModel, 
            IPlanningPersistableSettings planningPersistableSettings, IEntityChildrenViewModel<ClientSharedPreference> userChildrenViewModel, ServerPersistableDataService serverPersistableDataService)
            : base(container, logger, userMessageService, titleInfo, expressionsViewModel, displayColumnsViewModel, userChildrenViewModel, serverPersistableDataService)
        {
            _planningPersistableSettings = planningPersistableSettings;
        }

        /// <summary>
        /// Each of the three format properties raises PropertyChanged only when the value actually
        /// differs. Loading a configuration with the same formats therefore sends no notifications.
        /// </summary>
        public RecurringOrderGridSettings.WeeksColumnStartDay WeekStartDay
        {
            get { return _weekStartDay; }

            set
            {
                if (value != _weekStartDay)
                {
                    _weekStartDay = value;
                    OnPropertyChanged("WeekStartDay");
                }
            }
        }

        public RecurringOrderGridSettings.WeeksColumnFormat WeeksFormat
        {
            get { return _weeksFormat; }

            set
            {
                if (value != _weeksFormat)
                {
                    _weeksFormat = value;
                    OnPropertyChanged("WeeksFormat");
                }
            }
        }

        public RecurringOrderGridSettings.DaysColumnFormat DaysFormat
        {
            get { return _daysFormat; }

            set
            {
                if (value != _daysFormat)
                {
                    _daysFormat = value;
                    OnPropertyChanged("DaysFormat");
                }
            }
        }

        /// <summary>
		/// Property to get/set the ViewConfiguration for this ViewModel
		/// </summary>
		public override EntityViewConfiguration<RecurringOrder> ViewConfiguration
		{
			get
			{
			    return base.ViewConfiguration;
			}

			set
			{
                // A null value fails here on value.Key. The formats are set before
                // base.ViewConfiguration so they already match the new configuration when the base
                // setter runs.
                Dictionary<Guid, RecurringOrderGridSettings> storedSettings = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration;
                // A key stored with a null entry is treated like a missing key and falls back to
                // the defaults below.
                if (storedSettings.ContainsKey(value.Key) && storedSettings[value.Key] != null)
                {
                    RecurringOrderGridSettings settings = storedSettings[value.Key];
                    WeeksFormat = settings.WeeksFormat;
                    DaysFormat = settings.DaysFormat;
                    WeekStartDay = settings.WeekStartDay;
                }
                else
                {
                    // Defaults for a configuration with no stored grid settings are None, None and
                    // Monday.
                    WeeksFormat = RecurringOrderGridSettings.WeeksColumnFormat.None;
                    DaysFormat = RecurringOrderGridSettings.DaysColumnFormat.None;
                    WeekStartDay = RecurringOrderGridSettings.WeeksColumnStartDay.Monday;
                }

 			    base.ViewConfiguration = value;
			}
		}

        public bool IsRoutedViewConfiguration { get; set; }

        protected override void SaveCommandExecute(object o)
        {
            if (IsRoutedViewConfiguration)
            {
                // orders should be coming to this view-model (rather, its ViewConfiguration) as a copy of the currently
                //720 view configuration, without having a Key that corresponds to the Routed Order settings
                // we always want to be saving these under a specific Key for that set of settings

                // if we are saving them from the Route 720 screen, assign that Routed Settings key. Route 360
                // screen has its own settings persisted under the hard-coded Route360 key

                ViewConfiguration.CannedOverrideKey = RecurringOrderGridSettings.RoutedRecurringOrdersViewConfigurationKey;
            }

			// The grid settings are written after the base save and are keyed by
			// ViewConfiguration.Key as it stands at that point.
			base.SaveCommandExecute(o);

            // also save the child settings
            Dictionary<Guid, RecurringOrderGridSettings> storedSettings = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration;
            if (storedSettings.ContainsKey(ViewConfiguration.Key))
            {
                RecurringOrderGridSettings settings = storedSettings[ViewConfiguration.Key];
                // An existing entry is updated in place. A null entry under the key leaves nothing
                // written.
                if (settings != null)
                {
                    settings.WeeksFormat = WeeksFormat;
                    settings.DaysFormat = DaysFormat;
                    settings.WeekStartDay = WeekStartDay;
                    // AppendRoutedDayColumns is only ever set to true here. A non-routed save
                    // leaves the stored flag as it was.
                    if (IsRoutedViewConfiguration)
                        settings.AppendRoutedDayColumns = true;                        
                }
            }
            else
            {
                RecurringOrderGridSettings settings = new RecurringOrderGridSettings(){ WeeksFormat = WeeksFormat, DaysFormat = DaysFormat, WeekStartDay = WeekStartDay};
                if (IsRoutedViewConfiguration)
                    settings.AppendRoutedDayColumns = true;

                // The ContainsKey check above keeps this Add from throwing on a duplicate key.
                storedSettings.Add(ViewConfiguration.Key, settings);
            }
        }
	}
}
