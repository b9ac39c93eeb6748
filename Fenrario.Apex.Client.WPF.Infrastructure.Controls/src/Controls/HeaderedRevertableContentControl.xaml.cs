/*
 * Hosts a header and a content value alongside a revert command, and tracks whether the content
 * has been edited since it was last clean. IsDirty starts false. BindingSourceUpdated sets it and
 * raises OnDirty once per clean-to-dirty change, and ButtonClick clears it again.
 * ShowTimeOfDayOptions and ShowTimeDurationOptions put a formatted hint tooltip on the header
 * label and reveal one of two icons.
 */
using System;
using System.Windows;
using System.Windows.Input;
using HeaderedRevertableContentControlResources = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.HeaderedRevertableContentControl;

// ReSharper disable once CheckNamespace
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class HeaderedRevertableContentControl
    {
        #region Declarations

        /// <summary>
        /// Starts false. Only the two handlers below or outside setters change it, and
        /// BindingSourceUpdated reads it to decide whether OnDirty fires.
        /// </summary>
        public static readonly DependencyProperty IsDirtyProperty =
            DependencyProperty.Register("IsDirty", typeof(bool), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(false));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty ControlContentProperty =
            DependencyProperty.Register("ControlContent", typeof(object), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty RevertCommandProperty =
            DependencyProperty.Register("RevertCommand", typeof(ICommand), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to an empty string rather than null, so reading it before any value is set
        /// yields "" and not null.
        /// </summary>
        public static readonly DependencyProperty RevertCommandParameterProperty =
            DependencyProperty.Register("RevertCommandParameter", typeof(object), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(""));

        public static readonly DependencyProperty IsRevertButtonNextToContentProperty =
            DependencyProperty.Register("IsRevertButtonNextToContent", typeof(bool), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(false));

        /// <summary>
        /// Defaults to true, unlike the other two flags here, which default to false.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderProperty =
            DependencyProperty.Register("ShowHeader", typeof(bool), typeof(HeaderedRevertableContentControl),
                                        new UIPropertyMetadata(true));

        #endregion

        #region Constructor
        public HeaderedRevertableContentControl()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Properties
        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object ControlContent
        {
            get { return GetValue(ControlContentProperty); }
            set { SetValue(ControlContentProperty, value); }
        }

        public ICommand RevertCommand
        {
            get { return (ICommand)GetValue(RevertCommandProperty); }
            set { SetValue(RevertCommandProperty, value); }
        }

        public object RevertCommandParameter
        {
            get { return GetValue(RevertCommandParameterProperty); }
            set { SetValue(RevertCommandParameterProperty, value); }
        }

        public bool IsRevertButtonNextToContent
        {
            get { return (bool)GetValue(IsRevertButtonNextToContentProperty); }
            set { SetValue(IsRevertButtonNextToContentProperty, value); }
        }

        public bool ShowHeader
        {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised from BindingSourceUpdated only on the change from clean to dirty. It passes no
        /// arguments, so subscribers must read IsDirty or other state themselves.
        /// </summary>
        public event Action OnDirty;
        #endregion

        #region Public Methods
        /// <summary>
        /// Formats mask into the resource's time-of-day format string and gives the same text to
        /// the header label and the icon. A null mask formats as empty. Nothing here hides the icon
        /// again, and a later ShowTimeDurationOptions call replaces the header label's tooltip but
        /// leaves this icon visible.
        /// </summary>
        public void ShowTimeOfDayOptions(string mask)
        {
            string tooltip = string.Format(HeaderedRevertableContentControlResources.EnterTimeOfDayTooltipFormat, mask);
            HeaderLabel.ToolTip = tooltip;
            TimeOfDayIcon.ToolTip = tooltip;
            TimeOfDayIcon.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same steps as ShowTimeOfDayOptions, but with the duration format and icon. Whichever of
        /// the two runs last decides the header label's tooltip.
        /// </summary>
        public void ShowTimeDurationOptions(string mask)
        {
            string tooltip = string.Format(HeaderedRevertableContentControlResources.EnterTimeDurationTooltipFormat, mask);
            HeaderLabel.ToolTip = tooltip;
            TimeDurationIcon.ToolTip = tooltip;
            TimeDurationIcon.Visibility = Visibility.Visible;
        }
        #endregion Public Methods

        #region Event Handlers
        /// <summary>
        /// Clears IsDirty whatever the sender, so the next BindingSourceUpdated raises OnDirty
        /// again. It does not execute RevertCommand itself.
        /// </summary>
        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            IsDirty = false;
        }

        /// <summary>
        /// Example: three source updates in a row raise OnDirty once, on the first. After
        /// ButtonClick resets IsDirty, the next update raises it again.
        /// </summary>
        private void BindingSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            if (!IsDirty)
            {
                IsDirty = true;
                // The event is null when nothing has subscribed, and invoking a null delegate
                // would throw NullReferenceException.
                if (OnDirty != null)
                {
                    OnDirty();
                }
            }
        }
        #endregion Event Handlers
    }
}
