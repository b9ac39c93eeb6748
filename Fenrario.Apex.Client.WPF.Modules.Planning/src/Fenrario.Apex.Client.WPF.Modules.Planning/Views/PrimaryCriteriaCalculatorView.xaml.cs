/*
 * Shows a fixed-size dialog listing the view model's displayed calculator items as SummaryItemView
 * rows under a bold caption header. On first load, UpdateView builds the rows into
 * CalculatorItemsPanel, makes the panel vertical and calls UpdateCalculatorItemHeader. That method
 * keeps the header to one caption when the panel is vertical, or one caption per panel column
 * otherwise. CalculatorItemsHeader.Children and ViewModel.HeaderViewModels are always changed
 * together, so entry i in one matches entry i in the other. Closing disposes the view model before
 * the base dialog closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	/// <summary>
	/// Interaction logic for PrimaryCriteriaCalculatorView.xaml
	/// </summary>
	public partial class PrimaryCriteriaCalculatorView : BaseDialogView, IPrimaryCriteriaCalculatorView
	{
		/// <summary>
		/// Set once the item panel has been built; while it is true, UpdateView returns without
		/// rebuilding.
		/// </summary>
		private bool _isViewUpToDate;

		public PrimaryCriteriaCalculatorView(PrimaryCriteriaCalculatorViewModel viewModel)
		{
			InitializeComponent();

			// The first caption is created before ViewModel is set, but its view model is added to
			// HeaderViewModels only after, because HeaderViewModels is reached through
			// DataContext.
			var headerCaption = CreateHeaderCaption();
			CalculatorItemsHeader.Children.Add(headerCaption);

			_isViewUpToDate = false;
			SizeToContentMode = SizeToContent.WidthAndHeight;
			IsResizingAllowed = false;

			Loaded += OnLoaded;

			ViewModel = viewModel;

			ViewModel.TitleInfo.Title = ProjectResources.PrimaryCalculatorTitle;
			ViewModel.HeaderViewModels.Add(headerCaption.ViewModel);
		}

		public PrimaryCriteriaCalculatorViewModel ViewModel
		{
			// Returns null when DataContext holds anything other than a
			// PrimaryCriteriaCalculatorViewModel.
			get { return DataContext as PrimaryCriteriaCalculatorViewModel; }
			set { DataContext = value; }
		}

		private SummaryItemView CreateHeaderCaption()
		{
			var headerCaption = new SummaryItemView();
			var headerCaptionViewModel = new SummaryItemViewModel
			{
				Title = ProjectResources.EstimatedCaption,
				Value = ProjectResources.ValueCaption
			};
			headerCaption.ViewModel = headerCaptionViewModel;

			headerCaption.FontWeight = FontWeights.UltraBold;

			return headerCaption;
		}

		private void UpdateView()
		{
			// Skipped while the dialog is hidden or already built, so repeated Loaded events do
			// not add the rows twice.
			if (IsVisible && !_isViewUpToDate)
			{
				CalculatorItemsPanel.Children.Clear();
				CalculatorItemsPanel.SetValue(WrapPanel.OrientationProperty, Orientation.Vertical);

				foreach (var calculatorItem in ViewModel.DisplayedItemViewModels)
				{
					var calculatorItemView = new SummaryItemView {ViewModel = calculatorItem};
					CalculatorItemsPanel.Children.Add(calculatorItemView);
				}
				
				// Runs layout on the freshly filled panel before the header is synced against it.
				CalculatorItemsPanel.UpdateLayout();
				// Null arguments skip the width-changed check; the panel was just made vertical,
				// so this trims the header back to its first caption.
				UpdateCalculatorItemHeader(null, null);

				_isViewUpToDate = true;
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			UpdateView();
		}

		public override void Close()
		{
			// The view model is disposed before base.Close, so nothing may use it after this call.
			ViewModel.Dispose();
			base.Close();
		}

		private void UpdateCalculatorItemHeader(object o, SizeChangedEventArgs args)
		{
			// A size change matters only when the width changed, and an empty panel leaves the
			// header as it is.
			if (args != null && !args.WidthChanged) { return; }
			if (CalculatorItemsPanel.Children.Count <= 0) { return; }

			ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Input, () =>
			{
				// if we're in vertical orientation, there's no horizontal columns to match, just remove them all
				if (CalculatorItemsPanel.Orientation == Orientation.Vertical)
				{
					while (CalculatorItemsHeader.Children.Count > 1)
					{
						// Removing at the same last index from both collections keeps them paired,
						// and the loop stops with the first caption left.
						ViewModel.HeaderViewModels.RemoveAt(CalculatorItemsHeader.Children.Count - 1);
						CalculatorItemsHeader.Children.RemoveAt(CalculatorItemsHeader.Children.Count - 1);
					}
				}
				else
				{
					var numberOfColumns = CalculatorItemsPanel.NumColumns;
					// Example: with NumColumns 3 and one caption, both lists are cleared and three
					// new captions are added; a count of 0, or one that already matches, leaves
					// them unchanged.
					if (numberOfColumns > 0 && numberOfColumns != CalculatorItemsHeader.Children.Count)
					{
						CalculatorItemsHeader.Children.Clear();
						ViewModel.HeaderViewModels.Clear();
						while (CalculatorItemsHeader.Children.Count < numberOfColumns)
						{
							var headerColumn = CreateHeaderCaption();

							CalculatorItemsHeader.Children.Add(headerColumn);
							ViewModel.HeaderViewModels.Add(headerColumn.ViewModel);
						}
					}
				}
			});
		}

		public object TitleBarContent
		{
			get { return null; }
		}
	}
}
