/*
 * Shows an estimated-days summary: when the view loads and is visible, it turns each of the view
 * model's DisplayedItemViewModels into a SummaryItemView inside SummaryItemsPanel. It can
 * optionally widen every item to the grid holding the panel. The constructor sets the DataContext
 * and the title, and the Loaded handler runs the build. After one successful build,
 * _isViewUpToDate stays true, so later Loaded events leave the panel as it is.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class AssignDaysSummaryView : BaseView
	{
		/// <summary>
		/// Defaults to false and is copied onto SummaryItemsPanel each time the panel is built.
		/// </summary>
		public static readonly DependencyProperty StretchChildrenHorizontallyProperty =
			DependencyProperty.Register("StretchChildrenHorizontally",
				typeof(Boolean),
				typeof(AssignDaysSummaryView),
				new UIPropertyMetadata(false));

		/// <summary>
		/// Set to true after one full build, and nothing in this class sets it back to false, so
		/// the panel is built at most once per instance.
		/// </summary>
		private bool _isViewUpToDate;

		public AssignDaysSummaryView(AssignDaysSummaryViewModel viewModel)
		{
			InitializeComponent();
			_isViewUpToDate = false;

			Loaded += OnLoaded;

			ViewModel = viewModel;
			// Runs after DataContext is assigned, so a null view model fails here with a null
			// reference.
			ViewModel.TitleInfo.Title = Planning.Resources.ProjectResources.EstimatedCaption;
		}

		public AssignDaysSummaryViewModel ViewModel
		{
			get { return DataContext as AssignDaysSummaryViewModel; }
			set { DataContext = value; }
		}

		public bool StretchChildrenHorizontally
		{
			get { return (bool)GetValue(StretchChildrenHorizontallyProperty); }
			set { SetValue(StretchChildrenHorizontallyProperty, value); }
		}

		private void UpdateView()
		{
			// If the view is not yet visible when Loaded fires, nothing is built, and no other
			// method here retries.
			if (IsVisible && !_isViewUpToDate)
			{
				SummaryItemsPanel.Children.Clear();

				foreach (var item in ViewModel.DisplayedItemViewModels)
				{
					var summaryItemView = new SummaryItemView {ViewModel = item};
					SummaryItemsPanel.Children.Add(summaryItemView);
				}

				// Must follow the loop, because stretching reads the first child's parent chain
				// and sizes only the children already added.
				StretchPanelItems();

				SummaryItemsPanel.UpdateLayout();

				_isViewUpToDate = true;
			}
		}

		private void StretchPanelItems()
		{
			try
			{
				SummaryItemsPanel.StretchChildrenHorizontally = StretchChildrenHorizontally;
				if (StretchChildrenHorizontally && SummaryItemsPanel.Children.Count > 0)
				{
					// Walks from the first child to its parent panel and then to that panel's
					// parent Grid, and uses the Grid's ActualWidth; a panel 400 wide makes every
					// item 400 wide and 400 minimum.
					var parentWidth = ((Grid)((FrameworkElement)((FrameworkElement)SummaryItemsPanel.Children[0]).Parent).Parent).ActualWidth;

					// The cast holds only because UpdateView adds nothing but SummaryItemView
					// children.
					foreach (SummaryItemView child in SummaryItemsPanel.Children)
					{
						child.Width = parentWidth;
						child.MinWidth = parentWidth;
						child.HorizontalAlignment = HorizontalAlignment.Stretch;
						child.HorizontalContentAlignment = HorizontalAlignment.Stretch;

						((FrameworkElement)((Panel)child.Content).Children[0]).MinWidth = parentWidth;
						((FrameworkElement)((Panel)((Decorator)((Panel)child.Content).Children[0]).Child).Children[1]).MinWidth = 100;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			UpdateView();
		}

		/// <summary>
		/// Returns null, so no extra content is placed in the title bar.
		/// </summary>
		public object TitleBarContent => null;
	}
}
