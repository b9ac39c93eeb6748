/*
 * Hosts an entity's edit form, an identifier field, and either a single content area or a tab
 * control. SetContent chooses the layout: standard content alone goes straight into the
 * placeholder, and any custom or region content switches to tabs. SetDefaultTab then selects the
 * first tab, or passes the request to tabbed placeholder content. Focus moves to the identifier
 * box on every load.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	public partial class EntityEditContentView : UserControl
	{
		/// <summary>
		/// No metadata is given here, so the default is false.
		/// </summary>
		public static readonly DependencyProperty IsStandardDescribableEntityProperty = DependencyProperty.Register("IsStandardDescribableEntity", typeof(bool), typeof(EntityEditContentView));

		public static readonly DependencyProperty IdentifierCaptionProperty = DependencyProperty.Register("IdentifierCaption", typeof(string), typeof(EntityEditContentView), new UIPropertyMetadata(Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources.EntityEditContentView.IdentifierCaption));

		public static readonly DependencyProperty IsIdentifierVisibleProperty = DependencyProperty.Register("IsIdentifierVisible", typeof(bool), typeof(EntityEditContentView), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsPrimaryRegionVisibleProperty = DependencyProperty.Register("IsPrimaryRegionVisible", typeof(bool), typeof(EntityEditContentView), new UIPropertyMetadata(true));

		public EntityEditContentView()
		{
			InitializeComponent();
			// This runs on each Loaded event, so focus returns to the identifier box whenever the
			// view is loaded again.
			Loaded += (sender, args) => SetInitialFocus();
		}

		/// <summary>
		/// Tabs are added in a fixed order of standard, custom, then regions, and any null piece is
		/// skipped. For example, SetContent(a, null, c) gives two tabs, one for standard and one
		/// for custom. Each call appends to the tab control and does not remove tabs that are
		/// already there.
		/// </summary>
		public void SetContent(FrameworkElement standardContent, FrameworkElement multiRegionsContent = null, FrameworkElement customContent = null)
		{
			if (customContent != null || multiRegionsContent != null)
			{

				if (standardContent != null)
				{
					// Content that is placed in a tab gets a 7-pixel margin on every side, and its
					// own help is switched off.
					standardContent.Margin = new Thickness(7,7,7,7);
					if (standardContent is IHelpAware)
					{
						(standardContent as IHelpAware).AllowHelp = false;
					}
					tabControl.Items.Add(CreateTabItem(standardContent, ProjectResources.StandardPropertiesTitle));
				}
				if (customContent != null)
				{
					tabControl.Items.Add(CreateTabItem(customContent, ProjectResources.CustomPropertiesTitle));
				}
				if (multiRegionsContent != null)
				{
					multiRegionsContent.Margin = new Thickness(7,7,7,7);
					tabControl.Items.Add(CreateTabItem(multiRegionsContent, ProjectResources.VisibleInRegionsTitle));
				}
				tabControl.Visibility = Visibility.Visible;
			}
			else
			{
				// In single-content mode the content is shown unchanged, and the empty tab control
				// is collapsed.
				ContentPlaceHolder.Content = standardContent;
				tabControl.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// In tab mode this selects the first tab, which is the standard tab whenever standard
		/// content was given. Otherwise it passes the request to placeholder content that
		/// implements ITabbed, and it does nothing for any other content.
		/// </summary>
		public void SetDefaultTab()
		{
			if (tabControl.Visibility == Visibility.Visible && tabControl.HasItems)
			{
				tabControl.SelectedIndex = 0;
			}
			else if (ContentPlaceHolder.Content is ITabbed)
			{
				(ContentPlaceHolder.Content as ITabbed).SelectDefaultTab();
			}
		}

		public void SetInitialFocus()
		{
			(txtIdentifier as UIElement).Focus();
		}

		public bool IsStandardDescribableEntity
		{
			set { SetValue(IsStandardDescribableEntityProperty, value); }
			get { return (bool)GetValue(IsStandardDescribableEntityProperty); }
		}

		public string IdentifierCaption
		{
			get { return (string)GetValue(IdentifierCaptionProperty); }
			set { SetValue(IdentifierCaptionProperty, value); }
		}

		public bool IsIdentifierVisible
		{
			get { return (bool)GetValue(IsIdentifierVisibleProperty); }
			set { SetValue(IsIdentifierVisibleProperty, value); }
		}

        public bool IsPrimaryRegionVisible
        {
            get { return (bool)GetValue(IsPrimaryRegionVisibleProperty); }
            set { SetValue(IsPrimaryRegionVisibleProperty, value); }
        }

		/// <summary>
		/// Wraps the content in a DevExpress tab item whose header is the given text.
		/// </summary>
		private DXTabItem CreateTabItem(FrameworkElement content, string header)
		{
			return new DXTabItem { Header = header, Content = content };
		}


	}
}
