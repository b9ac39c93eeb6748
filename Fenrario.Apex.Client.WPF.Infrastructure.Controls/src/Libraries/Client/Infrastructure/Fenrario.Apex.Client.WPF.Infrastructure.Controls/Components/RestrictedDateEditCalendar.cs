/*
 * Calendar that passes day-cell clicks to the base DateEditCalendar handling only when the cell's
 * button is enabled.
 */
using DevExpress.Xpf.Editors.Popups.Calendar;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Editors.Popups.Calendar.ViewItems;
using DevExpress.Xpf.Editors.Popups.Calendar.Views;
using DevExpress.Xpf.Editors.Popups.Calendar.Calculators;
using DevExpress.Xpf.Editors.Theming;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class RestrictedDateEditCalendar : DateEditCalendar
    {
        /// <summary>
        /// On day cell button click
        /// </summary>
        /// <param name="button"></param>
        protected override void OnDayCellButtonClick(Button button)
        {
            // A disabled cell therefore selects no date, even if its click still reaches this
            // method.
            if (button.IsEnabled)
            {
                base.OnDayCellButtonClick(button);
            }
        }
    }
}
