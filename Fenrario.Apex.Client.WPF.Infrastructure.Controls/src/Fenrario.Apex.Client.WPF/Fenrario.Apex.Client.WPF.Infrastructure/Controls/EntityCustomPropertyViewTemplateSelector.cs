/*
 * Chooses a DataTemplate for a custom entity property from its CustomEntityPropertyType, with one
 * settable template property per type. Date, DateTime, Duration, Integer, Decimal and Text map to
 * DateTemplate, DateTimeTemplate, TimeSpanTemplate, IntegerTemplate, DecimalTemplate and
 * TextTemplate respectively. A template property left unset yields null for its type.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Custom entity Template selector
    /// </summary>
    public class EntityCustomPropertyViewTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Entity custom text
        /// </summary>
        public DataTemplate TextTemplate { get; set; }
        /// <summary>
        /// Entity custom date
        /// </summary>
        public DataTemplate DateTemplate { get; set; }
        /// <summary>
        /// Entity custom date/time
        /// </summary>
        public DataTemplate DateTimeTemplate { get; set; }
        /// <summary>
        /// Entity custom integer property
        /// </summary>
        public DataTemplate IntegerTemplate { get; set; }
        /// <summary>
        /// Entity custom decimal property
        /// </summary>
        public DataTemplate DecimalTemplate { get; set; }
        /// <summary>
        /// Entity custom time span property
        /// </summary>
        public DataTemplate TimeSpanTemplate { get; set; }

        /// <inheritdoc />
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = item as IEntityCustomPropertyViewModel;

            if (element.Type == CustomEntityPropertyType.Date)
            {
                return DateTemplate;
            }
            else if (element.Type == CustomEntityPropertyType.DateTime)
            {
                return DateTimeTemplate;
            }
            else if (element.Type == CustomEntityPropertyType.Duration)
            {
                // Duration values use the time-span template.
                return TimeSpanTemplate;
            }
            else if (element.Type == CustomEntityPropertyType.Integer)
            {
                return IntegerTemplate;
            }
            else if (element.Type == CustomEntityPropertyType.Decimal)
            {
                return DecimalTemplate;
            }
            else if (element.Type == CustomEntityPropertyType.Text)
            {
                return TextTemplate;
            }
            // Types not matched above get a new, empty DataTemplate instead of null.
            return new DataTemplate();
        }
    }
}
