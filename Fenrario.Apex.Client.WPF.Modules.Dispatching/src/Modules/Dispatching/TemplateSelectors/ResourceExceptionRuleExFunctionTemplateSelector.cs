/*
 * Maps each rule function view model to the data template that edits it. The item is tested
 * against one view model type after another, and the matching key is resolved with FindResource
 * from the container. Checks run in order and the first match returns, so if one of these types
 * derived from another, the earlier check would claim it. Items matching no type, including null,
 * fall through to emptyTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.TemplateSelectors
{
    public class ResourceExceptionRuleExFunctionTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Every FindResource call below needs container to be a FrameworkElement, and lookup
            // searches upward from it through the element tree and then the application resources.
            FrameworkElement element = container as FrameworkElement;
            if (item is ViewModels.ResourceExceptionRuleExSpeedFunctionViewModel)
            {
                // The as cast yields null instead of throwing when the key resolves to something
                // other than a DataTemplate, while a key that cannot be found makes FindResource
                // throw.
                return element.FindResource("speedTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel)
            {
                return element.FindResource("timeSpanDistanceLocationsTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExDistanceLocationsFunctionViewModel)
            {
                return element.FindResource("distanceLocationsTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExDistanceFunctionViewModel)
            {
                return element.FindResource("distanceTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel)
            {
                return element.FindResource("equipmentRestrictedHoursTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExTimeSpanFunctionViewModel)
            {
                return element.FindResource("timeSpanTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel)
            {
                return element.FindResource("serviceTimeDeviationTemplate") as DataTemplate;
            }
            
            if (item is ViewModels.ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel)
            {
                return element.FindResource("serviceWindowDeviationTemplate") as DataTemplate;
            }
            
            if (item is ViewModels.ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel)
            {
                return element.FindResource("deviceLowBatteryTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExTelematicsAccessoryViewModel)
            {
                return element.FindResource("telematicsAccessoryTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExHarshDrivingFunctionViewModel)
            {
                return element.FindResource("harshDrivingTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel)
            {
                // The potential duty time violation view model is shown with the template keyed
                // projectedHOSDutyTimeViolationTemplate, so search by this key rather than by the
                // type name when changing it.
                return element.FindResource("projectedHOSDutyTimeViolationTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExDiagnosticTroubleCodeViewModel)
            {
                return element.FindResource("diagnosticTroubleCodeTemplate") as DataTemplate;
            }

            if (item is ViewModels.ResourceExceptionRuleExTemperatureViewModel)
            {
                return element.FindResource("temperatureTemplate") as DataTemplate;
            }

            // Return empty template
            return element.FindResource("emptyTemplate") as DataTemplate;
        }
    }
}
