/*
 * Drives a DevExpress grid of RecurringOrder entities whose day and week columns follow the
 * settings stored for the current view configuration's key. When those settings enable routed day
 * columns, OnPopulateColumnsStarted builds a fixed default band plus one band per cycle week.
 * OnPopulateColumnsCompleted then fills each week band with one unbound column per shown day and
 * subscribes the unbound data handler. That handler shows the sequence number of the stop serving
 * the order on that week and day, caching it in the order's StopValueMatrix. AddColumn and
 * ApplyRecurringOrderGridSettings redirect ordinary day, week and start-day columns to binary,
 * X-and-space or Sunday-based fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Themes;
using DevExpress.XtraGrid;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Utils.Themes;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Temporal;
using DevExpress.Utils;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Controls
{
    public class RecurringOrderGridControl : EntityGridControl<RecurringOrder>
    {
        IUnityContainer _container;
        IPlanningPersistableSettings _planningPersistableSettings;
        ICustomLogger _customLogger;
        ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Property names whose column descriptors AddColumn may swap for a binary variant; any
        /// name beginning "PreviousDays" maps to the PreviousDays family, every other listed name
        /// to the DeliveryDays family.
        /// </summary>
        List<string> _routedDaysFieldNames = new List<string>()
        {
            "DeliveryDays",
            "DeliveryDaysBinary",
            "DeliveryDaysBinarySundayBased",
            "PreviousDays",
            "PreviousDaysBinary",
            "PreviousDaysBinarySundayBased"
        };

        /// <summary>
        /// Keeps the container for renderer lookups, the persisted grid settings, the logger and
        /// the territory store that supplies routes; the base control receives the container,
        /// descriptors and logger.
        /// </summary>
        public RecurringOrderGridControl(
            IUnityContainer container,
            EntityPropertyDescriptorList<RecurringOrder> entityPropertyDescriptorList,
            IPlanningPersistableSettings planningPersistableSettings,
            ICustomLogger customLogger,
            ITerritoryDataStore dataStore)

            : base(container, entityPropertyDescriptorList, customLogger)
        {
            _territoryDataStore = dataStore;
            _container = container;
            _customLogger = customLogger;
            _planningPersistableSettings = planningPersistableSettings;

            
        }

        /// <summary>
        /// Detaches the unbound data handler only when routed day columns are enabled;
        /// OnPopulateColumnsCompleted subscribes it again after rebuilding the day columns.
        /// </summary>
        protected override void OnClearSorting()
        {
            if (AppendRoutedDayColumns())
            {
                CustomUnboundColumnData -= EntityGridControl_CustomUnboundColumnData;
            }
        }

        protected override void OnPopulateColumnsStarted()
        {
            // Bands are cleared and DefaultHeaderBand reset on every population, so a view that
            // has routed day columns turned off starts without the week bands of an earlier build.
            if (Bands.Any())
            {
                Bands.Clear();
            }
            DefaultHeaderBand = null;

            if (!AppendRoutedDayColumns())
            {
                return;
            }

            // Removing the handler before OnPopulateColumnsCompleted adds it keeps a single
            // subscription when columns are populated more than once.
            CustomUnboundColumnData -= EntityGridControl_CustomUnboundColumnData;

            // The left-fixed default band with an empty header becomes DefaultHeaderBand and is
            // added before any week band.
            GridControlBand band = new GridControlBand() { Name = "Default", Header = "", Fixed = FixedStyle.Left };
            DefaultHeaderBand = band;
            Bands.Add(DefaultHeaderBand);

            // make sure that the last band is added last so that the tab order will end up being correct
            // (the tab order seemed to be correct with column addition starting from the right, but the 
            // bands bring up issues nonetheless)

            for (int weekIndex = 1; weekIndex <= PlanningSessionContext.Current.Session.CycleWeeks; weekIndex++)
            {
                // One band per cycle week, named "Week1", "Week2" and so on;
                // OnPopulateColumnsCompleted finds each band again by this name. With CycleWeeks
                // of 2 the bands are Default, Week1, Week2.
                GridControlBand weekBand = new GridControlBand()
                {
                    Name = "Week" + weekIndex,
                    Header = string.Format("{0} {1}", Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.WeekCaption, weekIndex),
                    HorizontalHeaderContentAlignment = HorizontalAlignment.Center
                };
                Bands.Add(weekBand);
            }
        }

        /// <summary>
        /// Returns each weekday not set in the business week flags, checked in Monday to Sunday
        /// order. For a Monday to Friday business week the result is [Saturday, Sunday]; with all
        /// seven days set the list is empty.
        /// </summary>
        private List<DayOfWeekFlags> GetExcludedBusinessWeekDays(DayOfWeekFlags businessWeekFlags)
        {
            List<DayOfWeekFlags> excludedDays = new List<DayOfWeekFlags>();
            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Monday))
            {
                excludedDays.Add(DayOfWeekFlags.Monday);
            }

            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Tuesday))
            {
                excludedDays.Add(DayOfWeekFlags.Tuesday);
            }

            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Wednesday))
            {
                excludedDays.Add(DayOfWeekFlags.Wednesday);
            }

            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Thursday))
            {
                excludedDays.Add(DayOfWeekFlags.Thursday);
            }


            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Friday))
            {
                excludedDays.Add(DayOfWeekFlags.Friday);
            }


            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Saturday))
            {
                excludedDays.Add(DayOfWeekFlags.Saturday);
            }


            if (!businessWeekFlags.ToBaseDayOfWeekFlags().IsSet(System.DayOfWeek.Sunday))
            {
                excludedDays.Add(DayOfWeekFlags.Sunday);
            }
            return excludedDays;

        }

        protected override void OnPopulateColumnsCompleted()
        {
            // Column settings are applied even when routed day columns are off; only the work
            // after the next check depends on that flag.
            ApplyRecurringOrderGridSettings();

            if (!AppendRoutedDayColumns())
            {
                return;
            }

            // Cell style based on the default row theme with a black border. Sunday columns always
            // receive it, and Saturday columns also do when the view is Sunday-based.
            var stopValueStyle = new Style(typeof(CellContentPresenter))
            {
                BasedOn = (Style)FindResource(new GridRowThemeKeyExtension()
                {
                    ResourceKey = GridRowThemeKeys.Default
                }),
                Setters =
                        {
                            new Setter
                            {
                                Property = Control.BorderBrushProperty,
                                Value = Brushes.Black
                            }
                        }
            };

            // _viewConfiguration is non-null here because AppendRoutedDayColumns returned true;
            // selectedSettings is null when the dictionary has no entry for the key.
            var selectedSettings = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration.ContainsKey(_viewConfiguration.Key) ?
                _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration[_viewConfiguration.Key] :
                null;

            List<DayOfWeekFlags> days = SingleRegionContext.Current.Region.BusinessWeek.SplitDays();
            // With fewer than seven business days, each excluded day on which some route in the
            // territory store starts is added back. Example: Monday to Friday business week plus
            // one route starting on Saturday gives Monday to Saturday, still without Sunday.
            if(days.Count < 7)
            {
                var excludedBusinessDays = GetExcludedBusinessWeekDays(SingleRegionContext.Current.Region.BusinessWeek);
                DayOfWeekFlags businessDayFlags = SingleRegionContext.Current.Region.BusinessWeek;
                excludedBusinessDays.ForEach(bdf =>
                {
                    if(_territoryDataStore.AllRoutes.Any(r => r.DisplayedRegionStartTime.DayOfWeek == bdf.ToBaseDayOfWeekFlags().ToSystemDayOfWeek()))
                    {
                        businessDayFlags = businessDayFlags.CombineDays(bdf);
                    }
                });
                days = businessDayFlags.SplitDays();
            }

            // Put Sunday at the start or the end of the week
            if (days.Contains(DayOfWeekFlags.Sunday))
            {
                // Sunday is removed from wherever SplitDays placed it and put first for a
                // Sunday-based view, otherwise last; with no settings it goes last.
                days.Remove(DayOfWeekFlags.Sunday);

                if (selectedSettings != null &&
                    selectedSettings.WeekStartDay == RecurringOrderGridSettings.WeeksColumnStartDay.Sunday)
                {
                    days.Insert(0, DayOfWeekFlags.Sunday);
                }
                else
                {
                    days.Add(DayOfWeekFlags.Sunday);
                }
            }

            for (int weekIndex = 1; weekIndex <= PlanningSessionContext.Current.Session.CycleWeeks; weekIndex++)
            {
                // Bands are matched by the names given in OnPopulateColumnsStarted; a week with no
                // matching band gets no day columns.
                GridControlBand band = Bands.FirstOrDefault(b => b.Name == "Week" + weekIndex);
                if (band != null)
                {
                    foreach (var bf in days)
                    {
                        // The tag pairs the one-based week index with the System.DayOfWeek; the
                        // unbound data handler reads it back to locate the route and the matrix
                        // cell.
                        var t = new Tuple<int,System.DayOfWeek>(weekIndex, bf.ToBaseDayOfWeekFlags().ToSystemDayOfWeek());
                        // Name and field name join the band name and the day flag's string form,
                        // so each week and day pair gets its own unbound field.
                        var column = new GridColumn()
                        {
                            Name = band.Name + bf.ToBaseDayOfWeekFlags().ToString(),
                            FieldName = band.Name + bf.ToBaseDayOfWeekFlags().ToString(),
                            Header = GetSingleDayCharacterFromDayOfWeekFlags(bf),
                            AllowEditing = DefaultBoolean.False,
                            AllowSorting = DefaultBoolean.False,
                            AllowAutoFilter = false,
                            Fixed = FixedStyle.Left,
                            SortMode = ColumnSortMode.Default,
                            Tag = t,
                            Visible = true,
                            Width = 40,
                            UnboundType = DevExpress.Data.UnboundColumnType.String,
                            ColumnFilterMode = DevExpress.Xpf.Grid.ColumnFilterMode.DisplayText,
                            HorizontalHeaderContentAlignment = HorizontalAlignment.Center
                        };
                        band.Columns.Add(column);
                        if (selectedSettings != null && 
                            selectedSettings.WeekStartDay == RecurringOrderGridSettings.WeeksColumnStartDay.Sunday &&
                            bf == DayOfWeekFlags.Saturday)
                        {
                            column.CellStyle = stopValueStyle;
                            column.AutoFilterRowCellStyle = stopValueStyle;
                        }
                        else if (bf == DayOfWeekFlags.Sunday)
                        {
                            column.CellStyle = stopValueStyle;
                            column.AutoFilterRowCellStyle = stopValueStyle;
                        }
                    }                    
                }
            }

            // Subscribed only after every day column exists; OnClearSorting and the next
            // OnPopulateColumnsStarted detach it.
            CustomUnboundColumnData += EntityGridControl_CustomUnboundColumnData;
        }

        /// <summary>
        /// Only delegates to the base summary setup.
        /// </summary>
        protected override void SetupTotalItemsInSummary()
        {
            base.SetupTotalItemsInSummary();
        }

        /// <summary>
        /// Supplies values for unbound columns; only day columns tagged with a week and day tuple
        /// get the stop sequence logic, and any other column keeps the base result.
        /// </summary>
        protected override void EntityGridControl_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            try
            {
                if (e.IsGetData)
                {

                    // Rows that are not visible are skipped unless a filter is active, since
                    // filtering needs values for every row; a skipped row keeps whatever value e
                    // already holds.
                    if (!IsRowVisible(e.ListSourceRowIndex) && ActiveFilterInfo == null)
                        return;

                    // The base fills e.Value; for day columns the code below expects an
                    // UnboundEntityColumnData wrapping the order.
                    base.EntityGridControl_CustomUnboundColumnData(sender, e);

                    // Custom property columns are fully handled by the base call.
                    if (e.Column.FieldName.Contains("CustomProperties"))
                    {
                        return;
                    }

                    var columnTag = e.Column.Tag as Tuple<int,System.DayOfWeek>;
                    // Columns without the tuple tag are not day columns built by this control.
                    if (columnTag == null) return;

                    var weekIndex = columnTag.Item1;
                    var dayOfWeek = columnTag.Item2;
                    // Converts System.DayOfWeek, where Sunday is 0, to a Monday-based index:
                    // Monday 1 gives 0, Saturday 6 gives 5, Sunday 0 gives -1, which is replaced
                    // by 6.
                    int index = Convert.ToInt32(dayOfWeek) - 1 < 0
                        ? (int) System.DayOfWeek.Saturday
                        : Convert.ToInt32(dayOfWeek) - 1;

                    var uced = e.Value as UnboundEntityColumnData;
                    if (uced == null || uced.Entity == null) return;

                    var ro = uced.Entity as RecurringOrder;
                    // A cached sequence number is returned without touching routes;
                    // StopValueMatrix rows are zero-based weeks and columns are the index above.
                    if (ro.StopValueMatrix != null && ro.StopValueMatrix[weekIndex - 1, index] != null)
                    {
                        e.Value = ro.StopValueMatrix[weekIndex - 1, index];
                        return;
                    }

                    // TerritoryTimeUnitIndex is zero-based while the tag's week is one-based,
                    // hence weekIndex - 1; the day is compared on the route's displayed start
                    // time.
                    Route route = ro.Routes.FirstOrDefault(r =>
                         r.TerritoryTimeUnitIndex == weekIndex - 1 && r.DisplayedRegionStartTime.DayOfWeek == dayOfWeek);

                    // When the route's stops are loaded, the stop is the first serviceable stop
                    // having an action whose task belongs to this order; if none matches, control
                    // falls through to the null value.
                    if (route != null && route.Stops != null && route.Stops.Any())
                    {
                        var serviceableStop = route.Stops.OfType<ServiceableStop>().FirstOrDefault(s =>
                            s.Actions.Any(sa => sa.Task.OrderEntityKey == ro.EntityKey));
                        if (serviceableStop != null)
                        {
                            if (ro.StopValueMatrix == null)
                            {
                                // The matrix is created on first use as CycleWeeks by 7;
                                // CycleWeeks.Value throws when CycleWeeks has no value, and the
                                // exception is logged by the catch below.
                                ro.StopValueMatrix = new int?[PlanningSessionContext.Current.Session.CycleWeeks.Value, 7];
                            }
                            ro.StopValueMatrix[weekIndex - 1, index] = serviceableStop.SequenceNumber;
                            e.Value = serviceableStop.SequenceNumber;
                            return;
                        }
                    }
                    else if (route != null && route.NumberOfStops > 0)
                    {
                        if (route.Stops == null || !route.Stops.Any())
                        {
                            using (new ApplicationWaitService())
                            {
                                IEnumerable<Route> r = _territoryDataStore.RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously(ro.Routes);
                                var loadedRoute = r.FirstOrDefault(item => item.EntityKey == route.EntityKey);
                                if (loadedRoute != null && loadedRoute.Stops != null)
                                {
                                    var serviceableStop = loadedRoute.Stops.OfType<ServiceableStop>().FirstOrDefault(s =>
                                        s.Actions.Any(sa => sa.Task.OrderEntityKey == ro.EntityKey));
                                    if (serviceableStop != null)
                                    {
                                        if (ro.StopValueMatrix == null)
                                        {
                                            ro.StopValueMatrix = new int?[PlanningSessionContext.Current.Session.CycleWeeks.Value, 7];
                                        }
                                        // The found number is cached exactly as in the
                                        // loaded-stops branch, so later requests for this cell
                                        // skip the fetch.
                                        ro.StopValueMatrix[weekIndex - 1, index] = serviceableStop.SequenceNumber;
                                        e.Value = serviceableStop.SequenceNumber;
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // No route, no stops or no matching stop gives an empty cell; nothing is
                    // cached, so the lookup repeats on the next request.
                    e.Value = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so e.Value keeps whatever it held when the
                // exception occurred.
                _customLogger.LogError(ex.ToString(), false);
            }
        }

        /// <summary>
        /// When the view's days format is BinaryMask, a routed-days descriptor is replaced by a
        /// copy under the binary field name with its display template type cleared. Examples:
        /// "PreviousDays" in a Sunday-based view becomes "PreviousDaysBinarySundayBased";
        /// "DeliveryDaysBinarySundayBased" in another view becomes "DeliveryDaysBinary".
        /// </summary>
        protected override DevExpress.Xpf.Grid.GridColumn AddColumn(EntityPropertyDescriptor propertyDescriptor, bool visible = true)
        {
            if (_viewConfiguration != null && _routedDaysFieldNames.Contains(propertyDescriptor.Name))
            {
                var selectedSettings = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration.ContainsKey(_viewConfiguration.Key) ?
                    _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration[_viewConfiguration.Key] :
                    null;

                if (selectedSettings != null && selectedSettings.DaysFormat == RecurringOrderGridSettings.DaysColumnFormat.BinaryMask)
                {
                    string fieldName = (propertyDescriptor.Name.StartsWith("PreviousDays") ? "PreviousDays" : "DeliveryDays") +
                        ((selectedSettings.WeekStartDay == RecurringOrderGridSettings.WeeksColumnStartDay.Sunday) ?
                        "BinarySundayBased" :
                        "Binary");
                    EntityPropertyDescriptor copiedDescriptor = propertyDescriptor.Copy(fieldName, (string)null);
                    copiedDescriptor.DisplayDataTemplateType = null;
                    propertyDescriptor = copiedDescriptor;
                }

            }
            return base.AddColumn(propertyDescriptor, visible);
        }

        /// <summary>
        /// Rebinds existing columns found by name; nothing changes when there is no view
        /// configuration or no stored settings for its key.
        /// </summary>
        private void ApplyRecurringOrderGridSettings()
        {
            if(_viewConfiguration == null)
            {
                return;
            }

            RecurringOrderGridSettings selectedSettings =
                (_planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration.ContainsKey(_viewConfiguration.Key)) ?
                _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration[_viewConfiguration.Key] :
                null;
            if(selectedSettings != null)
            {
                bool isSundayBased = (selectedSettings.WeekStartDay == RecurringOrderGridSettings.WeeksColumnStartDay.Sunday);

                // WeeksFormat
                GridColumn deliveryWeeksColumn = Columns.FirstOrDefault(c => c.Name == "delivery_weeks");
                if(deliveryWeeksColumn != null)
                {
                    // Weeks formats other than BinaryMask and XAndSpaceMask leave the column's
                    // field unchanged.
                    if(selectedSettings.WeeksFormat == RecurringOrderGridSettings.WeeksColumnFormat.BinaryMask)
                    {
                        deliveryWeeksColumn.FieldName = "DeliveryWeeksBinary";
                    }
                    else if(selectedSettings.WeeksFormat == RecurringOrderGridSettings.WeeksColumnFormat.XAndSpaceMask)
                    {
                        deliveryWeeksColumn.FieldName = "DeliveryWeeksXAndSpace";
                    }
                }

                // PreviousWeeksFormat
                GridColumn previousDeliveryWeeksColumn = Columns.FirstOrDefault(c => c.Name == "previous_delivery_weeks");
                if(previousDeliveryWeeksColumn != null)
                {
                    // The previous delivery weeks column follows the same WeeksFormat setting as
                    // the delivery weeks column.
                    if(selectedSettings.WeeksFormat == RecurringOrderGridSettings.WeeksColumnFormat.BinaryMask)
                    {
                        previousDeliveryWeeksColumn.FieldName = "PreviousDeliveryWeeksBinary";
                    }
                    else if(selectedSettings.WeeksFormat == RecurringOrderGridSettings.WeeksColumnFormat.XAndSpaceMask)
                    {
                        previousDeliveryWeeksColumn.FieldName = "PreviousDeliveryWeeksXAndSpace";
                    }
                }

                // DaysFormat
                GridColumn deliveryDaysColumn = Columns.FirstOrDefault(c => c.Name == "delivery_days");
                // Day columns get a renderer template only when the days format is not BinaryMask,
                // because in that case AddColumn already bound them to binary fields.
                if(deliveryDaysColumn != null && selectedSettings.DaysFormat != RecurringOrderGridSettings.DaysColumnFormat.BinaryMask)
                {
                    if(isSundayBased)
                    {
                        // Only the type of the resolved renderer is used: the Sunday-named
                        // registration for Sunday-based views; the template builds its own
                        // instance from that type.
                        deliveryDaysColumn.CellTemplate = new DataTemplate() { VisualTree = new FrameworkElementFactory(_container.Resolve<IDaysOfTheWeekRenderer>("Sunday").GetType()) };
                    }
                    else
                    {
                        deliveryDaysColumn.CellTemplate = new DataTemplate()
                        {
                            VisualTree = new FrameworkElementFactory(_container.Resolve<IDaysOfTheWeekRenderer>().GetType())
                        };
                    }
                }

                GridColumn previousDeliveryDaysColumn = Columns.FirstOrDefault(c => c.Name == "previous_days");
                if(previousDeliveryDaysColumn != null && selectedSettings.DaysFormat != RecurringOrderGridSettings.DaysColumnFormat.BinaryMask)
                {
                    if(isSundayBased)
                    {
                        previousDeliveryDaysColumn.CellTemplate = new DataTemplate() { VisualTree = new FrameworkElementFactory(_container.Resolve<IDaysOfTheWeekRenderer>("Sunday").GetType()) };
                    }
                    else
                    {
                        previousDeliveryDaysColumn.CellTemplate = new DataTemplate()
                        {
                            VisualTree = new FrameworkElementFactory(_container.Resolve<IDaysOfTheWeekRenderer>().GetType())
                        };
                    }

                }

                // The start day column is switched to the Sunday-based index field only in
                // Sunday-based views; otherwise its field is left unchanged.
                GridColumn startColumn = Columns.FirstOrDefault(c => c.Name == "start_day");
                if(startColumn != null)
                {
                    if(isSundayBased)
                    {
                        // Change the startday column to be Sunday based
                        startColumn.FieldName = "StartDayIndexSundayBased";
                    }
                }
            }
        }

        /// <summary>
        /// True only when a view configuration exists, the settings dictionary is non-null and the
        /// entry for the view's key has AppendRoutedDayColumns set; a missing entry gives false.
        /// </summary>
        private bool AppendRoutedDayColumns()
        {
            var recurringOrderGridSettingsByViewConfiguration = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration;
            return _viewConfiguration != null &&
                recurringOrderGridSettingsByViewConfiguration != null &&
                (recurringOrderGridSettingsByViewConfiguration.ContainsKey(_viewConfiguration.Key) &&
                recurringOrderGridSettingsByViewConfiguration[_viewConfiguration.Key].AppendRoutedDayColumns);
        }

        /// <summary>
        /// Checks days in Monday to Sunday order, so a flag value holding several days returns the
        /// character of the first day found; with no day set it returns an empty string.
        /// </summary>
        private string GetSingleDayCharacterFromDayOfWeekFlags(DayOfWeekFlags flags)
        {
            if (flags.HasFlag(DayOfWeekFlags.Monday))
            {
                return ProjectResources.Day1SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Tuesday))
            {
                return ProjectResources.Day2SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Wednesday))
            {
                return ProjectResources.Day3SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Thursday))
            {
                return ProjectResources.Day4SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Friday))
            {
                return ProjectResources.Day5SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Saturday))
            {
                return ProjectResources.Day6SingleCharacter;
            }
            if (flags.HasFlag(DayOfWeekFlags.Sunday))
            {
                return ProjectResources.Day7SingleCharacter;
            }

            return string.Empty;
        }
    }
}
