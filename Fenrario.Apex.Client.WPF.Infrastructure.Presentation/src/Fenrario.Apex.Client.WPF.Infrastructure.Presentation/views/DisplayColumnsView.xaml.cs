/*
 * Code-behind for a two-list column chooser, with displayed columns in one list and hidden columns
 * in the other. Titles and tooltips are string dependency properties that the host sets. A double
 * click on an item runs the view model's remove command in the displayed list or its add command
 * in the hidden list. A selection in either list clears the selection in the other, so only one
 * list has selected items at a time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	public partial class DisplayColumnsView : BaseView
	{
		/// <summary>
		/// Each of these string properties defaults to the empty string, and its CLR wrapper below
		/// only forwards to GetValue and SetValue.
		/// </summary>
		public static readonly DependencyProperty DisplayedItemsListBoxTitleProperty =
			DependencyProperty.Register("DisplayedItemsListBoxTitle", typeof (string), typeof (DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty HiddenItemsListBoxTitleProperty =
			DependencyProperty.Register("HiddenItemsListBoxTitle", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty LockLeftButtonToolTipProperty =
			DependencyProperty.Register("LockLeftButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty LockRightButtonToolTipProperty =
			DependencyProperty.Register("LockRightButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty UnlockLeftButtonToolTipProperty =
			DependencyProperty.Register("UnlockLeftButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty UnlockRightButtonToolTipProperty =
			DependencyProperty.Register("UnlockRightButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty RemoveDisplayColumnButtonToolTipProperty =
			DependencyProperty.Register("RemoveDisplayColumnButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public static readonly DependencyProperty AddDisplayColumnButtonToolTipProperty =
			DependencyProperty.Register("AddDisplayColumnButtonToolTip", typeof(string), typeof(DisplayColumnsView),
										new UIPropertyMetadata(string.Empty));

		public DisplayColumnsView()
		{
			InitializeComponent();

			// Both lists share one double-click handler, which tells them apart by comparing the
			// sender.
			DisplayedColumnsListBox.PreviewMouseDoubleClick += ListBox_PreviewMouseDoubleClick;
			NotDisplayedColumnsListBox.PreviewMouseDoubleClick += ListBox_PreviewMouseDoubleClick;
		}

		public IDisplayColumnsViewModel ViewModel
		{
			get { return DataContext as IDisplayColumnsViewModel; }
			set { DataContext = value; }
		}

		public string DisplayedItemsListBoxTitle
		{
			get { return (string) GetValue(DisplayedItemsListBoxTitleProperty); }
			set { SetValue(DisplayedItemsListBoxTitleProperty, value); }
		}

		public string HiddenItemsListBoxTitle
		{
			get { return (string) GetValue(HiddenItemsListBoxTitleProperty); }
			set { SetValue(HiddenItemsListBoxTitleProperty, value); }
		}

		public string LockLeftButtonToolTip
		{
			get { return (string) GetValue(LockLeftButtonToolTipProperty); }
			set { SetValue(LockLeftButtonToolTipProperty, value); }
		}

		public string LockRightButtonToolTip
		{
			get { return (string)GetValue(LockRightButtonToolTipProperty); }
			set { SetValue(LockRightButtonToolTipProperty, value); }
		}

		public string UnlockLeftButtonToolTip
		{
			get { return (string)GetValue(UnlockLeftButtonToolTipProperty); }
			set { SetValue(UnlockLeftButtonToolTipProperty, value); }
		}

		public string UnlockRightButtonToolTip
		{
			get { return (string)GetValue(UnlockRightButtonToolTipProperty); }
			set { SetValue(UnlockRightButtonToolTipProperty, value); }
		}
		public string RemoveDisplayColumnButtonToolTip
		{
			get { return (string)GetValue(RemoveDisplayColumnButtonToolTipProperty); }
			set { SetValue(RemoveDisplayColumnButtonToolTipProperty, value); }
		}

		public string AddDisplayColumnButtonToolTip
		{
			get { return (string)GetValue(AddDisplayColumnButtonToolTipProperty); }
			set { SetValue(AddDisplayColumnButtonToolTipProperty, value); }
		}

		/// <summary>
		/// Hit-tests the point under the mouse and climbs the visual tree from there to the list
		/// box. If the climb passes a ListBoxItem, the matching command runs with a null parameter
		/// and the event is left unhandled.
		/// </summary>
		private void ListBox_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var listBox = sender as ListBox;
			var visual = listBox.InputHitTest(e.GetPosition(listBox)) as DependencyObject;
			// The loop stops at the list box itself, so clicks on empty space, borders or scroll
			// bars never reach a ListBoxItem.
			while (visual != listBox)
			{
				if (visual is ListBoxItem)
				{
					if (sender == DisplayedColumnsListBox)
					{
						ViewModel.RemoveDisplayColumnsCommand.Execute(null);
					}
					else if (sender == NotDisplayedColumnsListBox)
					{
						ViewModel.AddDisplayColumnsCommand.Execute(null);
					}
					return;
				}
				visual = VisualTreeHelper.GetParent(visual);
			}
			// This is reached only when no item was under the mouse, and it stops the double click
			// from travelling any further.
			e.Handled = true;
		}


		/// <summary>
		/// Makes the two selections mutually exclusive. For example, picking a column in the
		/// displayed list while another is selected in the hidden list clears the hidden list's
		/// selection.
		/// </summary>
		private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The handler detaches from both lists first, because clearing the other list's
			// SelectedItems raises its SelectionChanged. Re-entering then would clear the
			// selection the user just made. Each list gets one subscription back afterwards.
			NotDisplayedColumnsListBox.SelectionChanged -= ListBox_SelectionChanged;
			DisplayedColumnsListBox.SelectionChanged -= ListBox_SelectionChanged;
			if (sender == DisplayedColumnsListBox)
			{
				NotDisplayedColumnsListBox.SelectedItems.Clear();
			}
			else if (sender == NotDisplayedColumnsListBox)
			{
				DisplayedColumnsListBox.SelectedItems.Clear();
			}
			NotDisplayedColumnsListBox.SelectionChanged += ListBox_SelectionChanged;
			DisplayedColumnsListBox.SelectionChanged += ListBox_SelectionChanged;
		}
	}
}
