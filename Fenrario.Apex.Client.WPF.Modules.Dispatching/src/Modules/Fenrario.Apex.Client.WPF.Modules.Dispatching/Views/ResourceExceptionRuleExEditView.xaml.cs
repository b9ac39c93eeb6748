/*
 * Code-behind for the ResourceExceptionRuleEx edit view. Its DataContext doubles as the entity
 * view model, and ResourceExceptionRuleExViewModel reads it back with a narrower type for the two
 * mouse handlers. A double-click on the descriptor list runs the view model's EditItem command. A
 * double-click on an expression tree selects the descriptor whose nested expressions contain that
 * tree's first expression.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
	public partial class ResourceExceptionRuleExEditView : IStandardEntityView<ResourceExceptionRuleEx>, IResizingAwareView
	{
		public ResourceExceptionRuleExEditView()
		{
			InitializeComponent();

			// Only this constructor assigns IsStandardDescribable, through its private setter, so
			// it stays true; IdentifierCaption is never assigned here and stays null.
			IsStandardDescribable = true;
		}

		public ResourceExceptionRuleExViewModel ResourceExceptionRuleExViewModel
		{
			// Yields null when DataContext holds any other view model type, so both handlers rely
			// on the matching view model being set.
			get { return ViewModel as ResourceExceptionRuleExViewModel; }
		}

		#region Event handlers

		private void DescriptorListOnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Checking CanExecute first keeps a double-click from running the edit while the
			// command is disabled.
			if (ResourceExceptionRuleExViewModel.EditItem.CanExecute(null))
			{
				ResourceExceptionRuleExViewModel.EditItem.Execute(null);
			}
		}

		private void ExpressionsTreeViewOnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var eptv = (Infrastructure.Presentation.Controls.ExpressionsTreeViewControl)sender;
			// Only the tree's first item is examined; if it is not a composite, the handler ends
			// without touching the selection.
			var cex = eptv.Items[0] as CompositeExpressionInfo;
			if (cex != null)
			{
				foreach (var o in DescriptorList.Items)
				{
					var eeed = o as ResourceExceptionRuleExExpressionsDescriptorViewModel;
					if (eeed != null)
					{
						var elst = eeed.ExpressionInfoList;
						// This is a reference comparison: a descriptor that owns the very list
						// shown in the tree ends the handler at once, leaving the selection as it
						// is.
						if (elst == cex.ExpressionInfoList)
						{
							return;
						}

						elst.ForEach(
							ex =>
							    {
							        var composite = ex as CompositeExpressionInfo;
							        if (composite != null)
							        {
							            composite.ExpressionInfoList.ForEach(
							                cex1 =>
							                    {
							                        // Children are matched by reference against the
							                        // tree's first expression, and the search does not
							                        // stop on a hit, so a later matching descriptor
							                        // overwrites an earlier one.
							                        if (cex1 == cex.ExpressionInfoList[0])
							                        {
							                            ResourceExceptionRuleExViewModel.SelectedDescriptorViewModel = eeed;
							                        }
							                    });
							        }
							    });
					}
				}
			}
		}

		#endregion

		#region IEntityView members

		public IEntityViewModel<ResourceExceptionRuleEx> ViewModel
		{
			// The setter writes DataContext, so the XAML bindings follow whatever view model is
			// assigned; the getter returns null for any other type.
			get { return DataContext as IEntityViewModel<ResourceExceptionRuleEx>; }
			set { DataContext = value; }
		}

		#endregion

		#region IStandardEntityView members
		public bool IsStandardDescribable { get; private set; }

		public string IdentifierCaption { get; private set; }

		public bool IsIdentifierVisible { get { return true; } }
		#endregion
	}
}
