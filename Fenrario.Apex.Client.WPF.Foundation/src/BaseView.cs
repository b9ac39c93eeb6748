using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Keyboard = System.Windows.Input.Keyboard;

namespace Fenrario.Apex.Client.WPF.Foundation.Views
{
	/// <summary>
	/// BaseView is base class for all views and contains help support and initial focus handling.
	/// </summary>
	public class BaseView : UserControl, IHelpAware, IFocusable, ICloseableView
	{
		public static readonly DependencyProperty HelpIdentifierProperty =
			DependencyProperty.Register("HelpIdentifier", typeof(string), typeof(BaseView), new UIPropertyMetadata(null));

		public static readonly DependencyProperty AllowHelpProperty =
			DependencyProperty.Register("AllowHelp", typeof(bool), typeof(BaseView), new UIPropertyMetadata(true));

		public static readonly DependencyProperty ShowHelpCommandProperty =
			DependencyProperty.Register("ShowHelpCommand", typeof(ICommand), typeof(BaseView), new UIPropertyMetadata(null));

		// Logger with proper Name
		private readonly ICustomLogger _logger;



		/// <summary>
		/// Ctor
		/// </summary>
		public BaseView()
		{
			// The help identifier, the logger and the Loaded hook are set up only at run time. In
			// the designer _logger stays null.
			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				// get the default help identifier
				HelpIdentifier = HelpTool.GetDefaultHelpIdentifier(this);

				_logger = new CustomLogger();
				_logger.SetLoggerName(GetType());
				_logger.LogDebug("Constructed");

				Loaded += BaseView_Loaded;
			}

			// create the show help command
			ShowHelpCommand = new Commands.DelegateCommandEx(ShowHelpExecute, ShowHelpCanExecute);

			// allow help by default
			AllowHelp = true;
		}

		/// <summary>
		/// Returns a string outlining how to identify this view during diagnostic logging
		/// </summary>
		/// <returns></returns>
		public virtual string DescribeViewForDiagnostics()
		{
			// The result is the readable type name, with " - Visible" appended only while
			// IsVisible is true.
			return String.Format("{0}{1}", GenericsHelper.GetReadableTypeName(GetType()), IsVisible ? " - Visible" : string.Empty);
		}

		/// <summary>
		/// Finds the control to be focused when the view is loaded
		/// </summary>
		/// <returns></returns>
		private Control FindInitialFocusControl(DependencyObject root)
		{
			// This is a depth-first walk in logical-tree order, and the first enabled, focusable
			// Control wins. A control that fails the test is still searched for children.
			foreach (var child in LogicalTreeHelper.GetChildren(root))
			{
				var control = child as Control;
				if (control != null)
				{
					// return the control if it can receive focus
					if (control.IsEnabled && control.Focusable)
					{
						return control;
					}
				}

				// See if there are any children of this child
				if (child is DependencyObject)
				{
					// Logical children can be plain objects such as strings, so only
					// DependencyObjects are descended into.
					control = FindInitialFocusControl((DependencyObject)child);
					if (control != null)
					{
						// Found one so return it
						return control;
					}
				}
			}

			// nothing found
			return null;
		}

		/// <summary>
		/// Only descendants are checked, never root itself. A null root, such as tab content that
		/// is not a DependencyObject, gives null.
		/// </summary>
		private BaseView FindBaseView(DependencyObject root)
		{
			BaseView view = null;
			if (root != null)
			{
				foreach (var child in LogicalTreeHelper.GetChildren(root))
				{
					view = child as BaseView;
					if (view != null)
					{
						return view;
					}

					//See if there are any children of this child
					if (child is DependencyObject)
					{
						view = FindBaseView((DependencyObject)child);
						if (view != null)
						{
							return view;
						}
					}
				}
			}
			return view;
		}

		/// <summary>
		/// Adds event handlers for the view
		/// </summary>
		private void AddHandlers()
		{
			// Only views implementing ITabbed get focus handling on tab change. TabControl is read
			// at Loaded time, so one assigned later is not hooked.
			ITabbed tabbedView = this as ITabbed;
			if (tabbedView != null && tabbedView.TabControl != null)
			{
				tabbedView.TabControl.SelectionChanged += tabControl_SelectionChanged;
			}
		}

		/// <summary>
		/// Help can always be shown
		/// </summary>
		/// <returns></returns>
		private bool ShowHelpCanExecute()
		{
			return true;
		}

		/// <summary>
		/// Shows a help window with help specific to this view.
		/// <remarks>
		/// If the user is using the help hotkey (shift+ctrl) then
		/// this command will launch a window showing the ID of the
		/// help subject. This window will be updated as different
		/// views are viewed.
		/// </remarks>
		/// </summary>
		protected void ShowHelpExecute()
		{
			string helpId = HelpTool.FindHelpIdentifier(this);

			// Only the left-hand Shift and Ctrl keys count. With the right-hand keys the help
			// itself is launched.
			if (Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftCtrl))
			{
				// the user wants to see the help id
				HelpTool.ShowHelpIdentifier(helpId);
			}
			else
			{
				// the user wants to see the actual help
				HelpTool.LaunchHelp(helpId);
			}
		}

		private void BaseView_Loaded(object sender, RoutedEventArgs e)
		{
			// Now that the view is loaded we need to handle events.
			AddHandlers();
			_logger.LogDebug("Loaded");
		}

		private void tabControl_SelectionChanged(object sender, DevExpress.Xpf.Core.TabControlSelectionChangedEventArgs e)
		{
			// Senders other than a DXTabControl are ignored.
			DevExpress.Xpf.Core.DXTabControl tabControl = sender as DevExpress.Xpf.Core.DXTabControl;
			if (tabControl == null)
			{
				return;
			}
			DependencyObject selectedTabItemContent = tabControl.SelectedItemContent as DependencyObject;
			// The selected content may be the view itself or may contain one further down its
			// logical tree.
			BaseView childView = selectedTabItemContent is BaseView
									? (BaseView)selectedTabItemContent
									: FindBaseView(selectedTabItemContent);

			// Focus is queued at Loaded priority so it runs after the newly selected content has
			// been laid out, not while the selection is still changing.
			if (childView != null)
			{
				// Set initial focus.
				Dispatcher.BeginInvoke(new Action(childView.SetInitialFocus), System.Windows.Threading.DispatcherPriority.Loaded);
			}
		}

		/// <summary>
		/// Override this to choose a different control. When nothing is focusable, the focus is
		/// left unchanged.
		/// </summary>
		public virtual void SetInitialFocus()
		{
			// Find the initial control to receive focus
			Control control = FindInitialFocusControl(this);
			if (control != null)
			{
				Keyboard.Focus(control);
			}
		}

		/// <summary>
		/// This only logs; derived views override it to release their own resources.
		/// </summary>
		public virtual void Close()
		{
			_logger.LogDebug("Close()");
		}

		#region IHelpAware implementation

		/// <summary>
		/// The help identifier is used to map this view to the correct help topic.
		/// <remarks>You may set this property on any view you would like to get help
		/// from the user. This value may also contain delimiter characters (semi-colon) if you would like to
		/// provide more than one specific help identified for the user.</remarks>
		/// </summary>
		public string HelpIdentifier
		{
			get { return (string)GetValue(HelpIdentifierProperty); }
			set { SetValue(HelpIdentifierProperty, value); }
		}

		/// <summary>
		/// If true then this view will show help when the help command is called from anywhere.
		/// </summary>
		/// <remarks>You should set this value to false to remove the help command from this view.
		/// This is useful for hidden views, views without help, etc.
		/// You may also use this to decide if this view should show help. Just return
		/// false based on some condition to prevent this view from showing help when it
		/// is the focused view.</remarks>
		public bool AllowHelp
		{
			get { return (bool)GetValue(AllowHelpProperty); }
			set { SetValue(AllowHelpProperty, value); }
		}

		/// <summary>
		/// Shows help for this view.
		/// </summary>
		public ICommand ShowHelpCommand
		{
			get { return (ICommand)GetValue(ShowHelpCommandProperty); }
			set { SetValue(ShowHelpCommandProperty, value); }
		}

		#endregion
	}


	/// <summary>
	/// This is a wheel gesture that can be limited to one roll direction.
	/// </summary>
	public class MouseWheelGesture : MouseGesture
	{

		/// <summary>
		/// WPF reports every wheel event as MouseAction.WheelClick, so base.Matches accepts any
		/// roll with matching modifiers. Direction is filtered below.
		/// </summary>
		public MouseWheelGesture()
			: base(MouseAction.WheelClick)
		{
			// By default any wheel movement matches.
			MouseWheelAction = MouseWheelAction.AllMovement;
		}

		public override bool Matches(object targetElement, InputEventArgs inputEventArgs)
		{
			if (base.Matches(targetElement, inputEventArgs))
			{
				MouseWheelEventArgs wheelEvent = inputEventArgs as MouseWheelEventArgs;
				if (wheelEvent != null)
				{
					// A negative Delta is a roll toward the user (down) and a positive one is away
					// (up). A zero Delta matches only AllMovement.
					if (MouseWheelAction == MouseWheelAction.AllMovement
					   || (MouseWheelAction == MouseWheelAction.WheelDown && wheelEvent.Delta < 0)
					   || (MouseWheelAction == MouseWheelAction.WheelUp && wheelEvent.Delta > 0))
					{
						return true;
					}
				}
			}
			return false;
		}

		public MouseWheelAction MouseWheelAction { get; set; }

	}
}
