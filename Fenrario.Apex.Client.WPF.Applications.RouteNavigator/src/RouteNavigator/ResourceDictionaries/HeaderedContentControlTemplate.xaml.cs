/*
 * When a headered content control loads, this decides whether its editor must be filled in and
 * shows or hides the template's required-entry marker. It takes the content, or the first child
 * when the content is a Panel, and tests its type in a fixed order, so the first matching branch
 * wins. Each branch reads the required flag from its own source: a validation rule on the control
 * or its binding, or a property of the control. Text and multi-day time span editors are also
 * handed to DateTimeControlsTool for date and time setup.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using TextBox = System.Windows.Controls.TextBox;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.ResourceDictionaries
{
    public partial class HeaderedContentControlTemplate
    {
        private void HeaderedContentControl_Loaded(object sender, RoutedEventArgs e)
        {
            HeaderedContentControl header = (HeaderedContentControl)sender;

            bool? required = null;
            // Only the first child of a panel is examined; any other children never affect the
            // marker.
            var child = header.Content is Panel ? (header.Content as Panel).Children[0] : header.Content;
            
            var isDateTimeTimeZoneEdit = child is DateTimeTimeZoneEditControl;
            // The mask is read before the branches so that both SetupDateTimeOptions calls below
            // receive the same value.
            string multidayTimeSpanMask =  null;
            if (child is MultiDayTimeSpanEdit)
            {
                multidayTimeSpanMask = (child as MultiDayTimeSpanEdit).Mask;
            }
            
            if (child is PasswordControl)
            {
                var req = ((PasswordControl)child).Validator as RequiredValidationRule;
                // A rule whose Required is false leaves required null here, so the marker keeps
                // its template default rather than being hidden.
                if (req != null && req.Required && !req.IsRequiredDynamic)
                    required = req.Required;
            }
            else if (child is TextBox)
            {
                var binding = ((TextBox)child).GetBindingExpression(TextBox.TextProperty);
                if (binding != null)
                {
                    // The first RequiredValidationRule that is not dynamic decides the result;
                    // dynamic rules are skipped because their flag is not fixed.
                    foreach (var validationRule in binding.ParentBinding.ValidationRules)
                    {
                        var req = validationRule as RequiredValidationRule;
                        if (req != null && !req.IsRequiredDynamic)
                        {
                            required = req.Required;
                            break;
                        }
                    }
                }
            }
            else if (child is ComboBoxEdit)
            {
                // The rule is taken from the DataItem of the Mask binding, that is, the object the
                // mask is bound to.
                var binding = ((ComboBoxEdit) child).GetBindingExpression(TextEdit.MaskProperty);
                if (binding != null && binding.DataItem != null)
                {
                    var req = binding.DataItem as RequiredValidationRule;
                    if (req != null && !req.IsRequiredDynamic)
                    {
                        required = req.Required;
                    }
                }
            }
            else if (child is DaysOfTheWeekControl)
            {
                required = !((DaysOfTheWeekControl) child).AllowsNone;
            }
            else if (child is EntityLookupControl)
            {
                required = !((EntityLookupControl) child).AllowsNoneSelection;
            }
            else if (child is FilePicker)
            {
                required = ((FilePicker) child).IsFileSelectionRequired;
            }
            else if (child is TextEdit)
            {

                var binding = ((TextEdit) child).GetBindingExpression(TextEdit.MaskProperty);
                if (binding != null && binding.DataItem != null)
                {
                    var req = binding.DataItem as RequiredValidationRule;
                    if (req != null && !req.IsRequiredDynamic)
                    {
                        required = req.Required;
                    }
                }

                DateTimeControlsTool.SetupDateTimeOptions(header, child, isDateTimeTimeZoneEdit, multidayTimeSpanMask);
            }
            else if (child is MultiDayTimeSpanEdit) //this is for the expression editor
            {
                DateTimeControlsTool.SetupDateTimeOptions(header, child, isDateTimeTimeZoneEdit, multidayTimeSpanMask);
            }

            // Applying the template first makes sure its parts exist, so FindName can locate the
            // indicator.
            header.ApplyTemplate();
            var theElement = (FrameworkElement)header.Template.FindName("PART_RequiredEntryIndicator", header);
            // When no branch set required, the indicator keeps whatever visibility the template
            // gives it.
            if (theElement != null && required.HasValue)
                theElement.Visibility = required.Value ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
