using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    /// <summary>
    /// Static helpers that give date and time editors a tooltip showing the expected input mask,
    /// plus a clock or stopwatch icon.
    /// </summary>
    public class DateTimeControlsTool
    {
        #region Enumerations

        /// <summary>
        /// None means the editor gets no tooltip or icon.
        /// </summary>
        internal enum TimeType
        {
            TimeOfDay,
            Duration,
            None
        }
        #endregion

        #region Methods

        /// <summary>
        /// Attaches tooltip and Clock or Stopwatch icon to headered content control
        /// with a row height of Auto and width of * and hcc.Visibility not equal to Collapsed
        /// </summary>
        /// <param name="hcc">Headered content control with a content of type TextEdit</param>
        /// <param name="editControl">TextEdit or DurationTimeSpanEdit control that contains either a datetime or a timespan value</param>
        /// <param name="isDateTimeTimeZoneEditControl">Indicates if the edit control is a DateTimeTimeZoneEdit</param>
        /// <param name="multiDayTimeSpanEditMask">MultiDay timespan edit control mask</param>
        public static void SetupDateTimeOptions(HeaderedContentControl hcc, object editControl, bool isDateTimeTimeZoneEditControl, string multiDayTimeSpanEditMask)
        {
            // hcc's template must already be set. If either named part is missing from the
            // template, the method returns without changing anything.
            var  header = (Label)hcc.Template.FindName("PART_HeaderLabel", hcc);
            if (header == null)
                return;

            var icon = (Image)(hcc.Template.FindName("PART_ContentImage", hcc));
            if (icon == null)
                return;

            // TextEdit editors are classified through their mask type and binding. Any other
            // control is treated as a duration only when a multi-day mask is supplied.
            if (editControl is TextEdit)
            {
                var textEdit = editControl as TextEdit;
                if (GetTimeType(textEdit) != TimeType.None)
                {
                    string tooltip;
                    if (GetTimeType(textEdit) == TimeType.TimeOfDay)
                    {
                        // The "d" mask gets the date caption and the date mask caption in place of
                        // the raw mask text.
                        if (textEdit.Mask == "d")
                            tooltip = string.Format(ProjectResources.TimeTypeMaskFormat, ProjectResources.DateCaption, ProjectResources.DateMaskCaption);
                        else if (isDateTimeTimeZoneEditControl)
                            tooltip = string.Format(ProjectResources.TimeTypeMaskFormat, ProjectResources.DateAndTimeCaption, ProjectResources.DateAndTimeMaskCaption);
                        else
                            tooltip = string.Format(ProjectResources.TimeTypeMaskFormat, ProjectResources.TimeOfDayCaption, textEdit.Mask);

                        icon.Source = ImageTool.BitmapToBitmapSource(ProjectResources.Clock);
                    }
                    else
                    {
                        // Durations show their raw mask next to the duration caption.
                        tooltip = string.Format(ProjectResources.TimeTypeMaskFormat, ProjectResources.TimeDurationCaption, textEdit.Mask);
                        icon.Source = ImageTool.BitmapToBitmapSource(ProjectResources.Stopwatch);
                    }
                    
                    header.ToolTip = tooltip;
                    icon.ToolTip = tooltip;
                    // The icon is shown only here and below. Otherwise its visibility stays as the
                    // template set it.
                    icon.Visibility = Visibility.Visible;
                }
            }
            else if(multiDayTimeSpanEditMask != null)
            {
                // A null mask leaves the header and icon untouched.
                string tooltip = string.Format(ProjectResources.TimeTypeMaskFormat, ProjectResources.TimeDurationCaption, multiDayTimeSpanEditMask);
                header.ToolTip = tooltip;
                icon.ToolTip = tooltip;
                icon.Source = ImageTool.BitmapToBitmapSource(ProjectResources.Stopwatch);
                icon.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Determines which type of edit control this is, Duration or TimeOfDay
        /// </summary>
        /// <param name="textEdit">Text edit control with binding to either DateTime or TimeSpan</param>
        /// <returns>TimeType</returns>
        private static TimeType GetTimeType(TextEdit textEdit)
        {
            // A null editor, a non-DateTime mask type, or no binding on EditValue all give None.
            if (textEdit != null)
            {
                if (textEdit.MaskType == MaskType.DateTime || textEdit.MaskType == MaskType.DateTimeAdvancingCaret)
                {
                    var binding = BindingOperations.GetBinding(textEdit, BaseEdit.EditValueProperty);
                    if (binding != null)
                    {
                        // A TimeSpan or duration converter on the binding marks a duration. Any
                        // other binding, including one with no converter, counts as time of day.
                        if (binding.Converter is DateTimeToTimeSpanConverter || binding.Converter is DurationToDateTimeConverter)
                            return TimeType.Duration;
                        return TimeType.TimeOfDay;
                    }
                }
            }
            return TimeType.None;
        }
        #endregion
    }
}
