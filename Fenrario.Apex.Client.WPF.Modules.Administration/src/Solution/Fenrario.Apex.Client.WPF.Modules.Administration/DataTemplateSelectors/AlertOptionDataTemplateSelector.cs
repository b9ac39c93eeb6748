/*
 * Chooses the data template for an alert option according to the item's view model type and its
 * Flag value. It looks the template up by resource key from the container element, so every key
 * named here must be reachable from that element. Any other item, or any flag without a case,
 * falls through to "emptyTemplate".
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.DataTemplateSelectors
{
	public class AlertOptionDataTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var element = container as FrameworkElement;
			var itemAsStopOption = item as StopAlertOptionViewModel;
			var itemAsStopTemplateOption = item as StopTemplateAlertOptionViewModel;
			var itemAsUnassignedOrderGroupOption = item as UnassignedOrderGroupAlertOptionViewModel;

			// The three casts are tried in a fixed order and only the first match is inspected.
			// Stop options map Priority, TimeWindowImportance and Urgency to templates; stop
			// template options map only Priority.
			if (itemAsStopOption != null)
			{
				if (itemAsStopOption.Flag == StopAlertFlags.Priority)
				{
					//FindResource (method) is used to find the template defined in the view.
					return element.FindResource("priorityTemplate") as DataTemplate;
				}

				if (itemAsStopOption.Flag == StopAlertFlags.TimeWindowImportance)
				{
					return element.FindResource("timeWindowImportanceTemplate") as DataTemplate;
				}

				if (itemAsStopOption.Flag == StopAlertFlags.Urgency)
				{
					return element.FindResource("urgencyTemplate") as DataTemplate;
				}
			}
			else if (itemAsStopTemplateOption != null)
			{
				if (itemAsStopTemplateOption.Flag == StopTemplateAlertFlags.Priority)
				{
					return element.FindResource("priorityTemplate") as DataTemplate;
				}
			}
			else if (itemAsUnassignedOrderGroupOption != null)
			{
				switch (itemAsUnassignedOrderGroupOption.Flag)
				{
					case UnassignedOrderGroupAlertFlags.Priority:
						return element.FindResource("priorityTemplate") as DataTemplate;
					case UnassignedOrderGroupAlertFlags.Urgency:
						return element.FindResource("urgencyTemplate") as DataTemplate;
				}
			}

			// Also reached by a null item and by any flag without its own case, such as a stop
			// template option whose flag is not Priority.
			return element.FindResource("emptyTemplate") as DataTemplate;
		}
	}
}
