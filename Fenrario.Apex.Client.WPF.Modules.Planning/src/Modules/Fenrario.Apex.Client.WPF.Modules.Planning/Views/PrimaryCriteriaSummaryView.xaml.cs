using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using System.Windows.Controls;
using System.Diagnostics;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	/// <summary>
	/// Interaction logic for PrimaryCriteriaSummaryView.xaml.
	/// </summary>
	public partial class PrimaryCriteriaSummaryView : BaseView
	{
		/// <summary>
		/// Is the view up to date.
		/// </summary>
		private bool _isViewUpToDate;

		/// <summary>
		/// Identifies the Stretch Children Horizontally Dependency Property.
		/// </summary>
		public static readonly DependencyProperty StretchChildrenHorizontallyProperty = DependencyProperty.Register("StretchChildrenHorizontally", typeof(bool), typeof(PrimaryCriteriaSummaryView), new UIPropertyMetadata(false));

		/// <summary>
		/// Initializes a new instance of the <see cref="PrimaryCriteriaSummaryView" /> class.
		/// </summary>
		public PrimaryCriteriaSummaryView(PrimaryCriteriaSummaryViewModel viewModel)
		{
		    // InitializeComponent must run first because SummaryItemsHeader and SummaryItemsPanel
		    // are created from the XAML.
		    this.InitializeComponent();
            var headerCaption = this.CreateHeaderCaption();
            // The caption must be the header's first child, because StretchPanelItems reads
            // Children[0] as the caption and measures from its parents.
            this.SummaryItemsHeader.Children.Add(headerCaption);
		    this._isViewUpToDate = false;
			// The list is built on Loaded rather than here, because UpdateView does nothing until
			// the view is visible.
			this.Loaded += this.OnLoaded;
		    this.ViewModel = viewModel;
		    // ViewModel has to be assigned first, since it reads back from DataContext; a null
		    // viewModel throws here.
		    this.ViewModel.TitleInfo.Title = ProjectResources.EstimatedCaption;
		}

        /// <summary>
        /// Gets or sets the view model for this view.
        /// </summary>
        /// <value>The view model.</value>
        public PrimaryCriteriaSummaryViewModel ViewModel
        {
            get
            {
                // Returns null when DataContext holds some other type, not only when it is unset.
                return DataContext as PrimaryCriteriaSummaryViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Creates a header caption.
        /// </summary>
        /// <returns>The new <see cref="SummaryItemView"/> which serves as a header.</returns>
        private SummaryItemView CreateHeaderCaption()
        {
            var captionView = new SummaryItemView();
            var summaryItemViewModel = new SummaryItemViewModel()
            {
                Title = ProjectResources.EstimatedCaption,
                Value = ProjectResources.ValueCaption,
            };
            captionView.ViewModel = summaryItemViewModel;
            captionView.FontWeight = FontWeights.UltraBold;

            return captionView;
		}

		/// <summary>
		/// Updates the layout of this view.
		/// </summary>
		private void UpdateView()
		{
			// The list is rebuilt at most once. The flag is set false only in the constructor, so
			// later Loaded events leave the existing items in place.
			if (this.IsVisible && !this._isViewUpToDate)
			{
				// Stretch settings go to the panel before the new children are added.
				this.StretchPanelItems();
                this.SummaryItemsPanel.Children.Clear();

                // Add a summary item view for all items in the view model.
                foreach (SummaryItemViewModel summaryItemViewModel in this.ViewModel.DisplayedItemViewModels)
				{
                    var summaryItemView = new SummaryItemView()
					{
                        ViewModel = summaryItemViewModel
					};
                    this.SummaryItemsPanel.Children.Add(summaryItemView);
				}

                // Forces a synchronous measure and arrange so the new items have sizes before the
                // method returns.
                this.SummaryItemsPanel.UpdateLayout();
                this._isViewUpToDate = true;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the route scoreboard child items should be stretched to fit the available space.
		/// </summary>
		/// <value><b>true</b> to stretch the child items; otherwise, <b>false</b>.</value>
		public bool StretchChildrenHorizontally
		{
			get
			{
				return (bool)this.GetValue(StretchChildrenHorizontallyProperty);
			}

			set
			{
				this.SetValue(StretchChildrenHorizontallyProperty, value);
			}
		}

		/// <summary>
		/// Gets the title bar content.
		/// </summary>
		/// <value>The title bar content.</value>
		public object TitleBarContent
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Stretches panel items to fit the available space.
		/// </summary>
		private void StretchPanelItems()
		{
			try
			{
				// The panel's flag is copied on every run, including when stretching is off.
				this.SummaryItemsPanel.StretchChildrenHorizontally = this.StretchChildrenHorizontally;

				if (this.StretchChildrenHorizontally)
				{
					// The width comes from the Grid two levels above the caption (caption, then
					// its parent panel, then the Grid). Only header items are resized here.
					var headerCaption = this.SummaryItemsHeader.Children[0] as SummaryItemView;
					var headerPanel = headerCaption.Parent as FrameworkElement;
					var grid = headerPanel.Parent as Grid;
					var headerWidth = grid.ActualWidth;

					foreach (SummaryItemView summaryItemView in this.SummaryItemsHeader.Children)
					{
						summaryItemView.Width = headerWidth;
						summaryItemView.MinWidth = headerWidth;
						summaryItemView.HorizontalAlignment = HorizontalAlignment.Stretch;
						summaryItemView.HorizontalContentAlignment = HorizontalAlignment.Stretch;

						var mainPanel = summaryItemView.Content as Panel;

						var itemNamePanel = mainPanel.Children[0] as FrameworkElement;
						itemNamePanel.MinWidth = headerWidth;

						// Expects the main panel's first child to be a Decorator wrapping a panel
						// whose second child is the value element.
						var wrapPanel = (mainPanel.Children[0] as Decorator).Child as Panel;
						var itemValuePanel = wrapPanel.Children[1] as FrameworkElement;
						// The value element keeps at least 100 device-independent units however
						// narrow the Grid is.
						itemValuePanel.MinWidth = 100;
					}
				}
			}
			catch (Exception exception)
			{
				// A failed cast or a missing child anywhere above ends up here. It is only written
				// to debug output, so UpdateView still rebuilds the list.
				Debug.Write(exception.Message);
			}
		}

		/// <summary>
		/// Remake layout if control is loaded.
		/// </summary>
		/// <param name="sender">
		/// The object where the event handler is attached.
		/// </param>
		/// <param name="routedEventArgs">
		/// The event data.
		/// </param>
		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			this.UpdateView();
		}
	}
}
