/*
 * Shows a modal message window built on the WPF MessageBoxButton, MessageBoxImage and
 * MessageBoxResult types, with a localized OK caption, themed icons, optional custom content and
 * an optional don't-show-again check box. The static Show creates an instance and maps the button
 * set to the Ok, YesNo and Cancel visibilities, whose setters also move keyboard focus to match
 * the requested default result. It then runs ShowDialog and reads back the result. Each button
 * handler sets a close flag, closes the window and then records its result. Window_Closing decides
 * what closing means for each button set and keeps a Yes/No box open unless one of its buttons was
 * used.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

using Input = System.Windows.Input;
using CustomMessageBoxResources = Fenrario.Apex.Client.WPF.Foundation.Controls.Resources.CustomMessageBox;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for CustomMessageBox.xaml
    /// </summary>
    public partial class CustomMessageBox
    {
        #region Fields

        /// <summary>
        /// The button set passed to Show; Window_Closing reads it to choose the result when the
        /// window closes.
        /// </summary>
        private MessageBoxButton _buttonConfiguration;
        /// <summary>
        /// Static, so every instance shares it; Show assigns it before constructing the box so that
        /// the visibility setters see the default of the current call.
        /// </summary>
        private static MessageBoxResult? _defaultResult;

        /// <summary>
        /// Read through GetResult after ShowDialog returns; it stays at MessageBoxResult.None until
        /// a button handler or Window_Closing assigns it.
        /// </summary>
        private MessageBoxResult _result;
        /// <summary>
        /// Each button handler sets this before calling Close, so that Window_Closing lets a Yes/No
        /// box close.
        /// </summary>
        private bool _okToClose;
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(CustomMessageBox), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(BitmapSource), typeof(CustomMessageBox), new UIPropertyMetadata(null));

        public static readonly DependencyProperty OkButtonVisibilityProperty =
            DependencyProperty.Register("OkButtonVisibility", typeof(Visibility), typeof(CustomMessageBox), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty CancelButtonVisibilityProperty =
            DependencyProperty.Register("CancelButtonVisibility", typeof(Visibility), typeof(CustomMessageBox), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty YesNoButtonVisibilityProperty =
            DependencyProperty.Register("YesNoButtonVisibility", typeof(Visibility), typeof(CustomMessageBox), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty DontShowAgainVisibilityProperty =
            DependencyProperty.Register("DontShowAgainVisibility", typeof(Visibility), typeof(CustomMessageBox), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty MessageContentProperty =
            DependencyProperty.Register("MessageContent", typeof(UIElement), typeof(CustomMessageBox), new UIPropertyMetadata(null));

        #endregion

        #region Ctor

        public CustomMessageBox()
        {
            InitializeComponent();

            //I do not know why but setting this in xaml does not work.
            FlowDirection = System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                                ? FlowDirection.RightToLeft
                                : FlowDirection.LeftToRight;

            // Brings the box back to the front whenever the application is reactivated. The
            // handler is removed on Closed so that the application-wide event stops calling into a
            // closed box.
            Application.Current.Activated += Application_Activated;
            Closed += (sender, e) => Application.Current.Activated -= Application_Activated;
        }

        #endregion

        #region Properties

        public string Message
        {
            get
            {
                return (string)GetValue(MessageProperty);
            }
            set
            {
                SetValue(MessageProperty, value);
            }
        }

        public BitmapSource ImageSource
        {
            get
            {
                return (BitmapSource)GetValue(ImageSourceProperty);
            }
            set
            {
                SetValue(ImageSourceProperty, value);
            }
        }

        public Visibility OkButtonVisibility
        {
            get
            {
                return (Visibility)GetValue(OkButtonVisibilityProperty);
            }
            set
            {
                SetValue(OkButtonVisibilityProperty, value);
                // When there is no default result, or the default is OK, showing the OK button
                // also gives it keyboard focus.
                if (value == Visibility.Visible)
                {
                    if (_defaultResult == null || _defaultResult.Value == MessageBoxResult.OK)
                    {
                        Input.FocusManager.SetFocusedElement(this, OkButton);
                    }
                }
            }
        }

        public Visibility CancelButtonVisibility
        {
            get
            {
                return (Visibility)GetValue(CancelButtonVisibilityProperty);
            }
            set
            {
                SetValue(CancelButtonVisibilityProperty, value);
                // Focus moves to Cancel only when Cancel is the requested default.
                if (value == Visibility.Visible)
                {
                    if (_defaultResult != null && _defaultResult.Value == MessageBoxResult.Cancel)
                    {
                        Input.FocusManager.SetFocusedElement(this, CancelButton);
                    }
                }
            }
        }

        public Visibility YesNoButtonVisibility
        {
            get
            {
                return (Visibility)GetValue(YesNoButtonVisibilityProperty);
            }
            set
            {
                SetValue(YesNoButtonVisibilityProperty, value);
                if (value == Visibility.Visible)
                {
                    // Focus goes to No when No is the default and to Yes otherwise, including when
                    // the default is Cancel; the Cancel setter runs later in Show and then takes
                    // focus back.
                    if (_defaultResult != null && _defaultResult.Value == MessageBoxResult.No)
                    {
                        Input.FocusManager.SetFocusedElement(this, NoButton);
                    }
                    else
                    {
                        Input.FocusManager.SetFocusedElement(this, YesButton);
                    }
                }
            }

        }
        public Visibility DontShowAgainVisibility
        {
            get
            {
                return (Visibility)GetValue(DontShowAgainVisibilityProperty);
            }
            set
            {
                SetValue(DontShowAgainVisibilityProperty, value);
            }
        }

        public UIElement MessageContent
        {
            get
            {
                return (UIElement)GetValue(MessageContentProperty);
            }
            set
            {
                SetValue(MessageContentProperty, value);
            }
        }

        /// <summary>
        /// Content for the OK button; Show fills it with the localized OK caption when the caller
        /// passes none.
        /// </summary>
        public object OkButtonContent { get; set; }

        /// <summary>
        /// Show reads this after the dialog closes and reports it only when the check box was
        /// displayed.
        /// </summary>
        public bool DontShowAgain { get; set; }

        #endregion

        #region Static Methods
        /// <summary>
        /// A static Show method in order to keep things as simple as possible
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="caption"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="element"></param>
        /// <param name="defaultResult"></param>
        /// <returns>A MessageBoxResult</returns>
        public static MessageBoxResult Show(
            string messageBoxText,
            string caption,
            MessageBoxButton button,
            MessageBoxImage icon,
            UIElement element = null,
            object okButtonContent = null,
            MessageBoxResult? defaultResult = null,
            bool dontShowAgain = false)
        {
            bool rememberSelection; // out variable which is not returned needed by method overridden method.
            // Delegates to the overload below and discards rememberSelection. The dontShowAgain
            // argument is passed on as displayDontShowAgain, so it only controls whether the check
            // box is shown.
            return Show(messageBoxText, caption, button, icon, out rememberSelection, element, okButtonContent, defaultResult, dontShowAgain);
        }
        public static MessageBoxResult Show(
            string messageBoxText,
            string caption,
            MessageBoxButton button,
            MessageBoxImage icon,
            out bool rememberSelection,
            UIElement element = null,
            object okButtonContent = null,
            MessageBoxResult? defaultResult = null,
            bool displayDontShowAgain = false)
        {
            // Must come before construction and the visibility assignments below, because those
            // setters read this static value to choose the focused button.
            _defaultResult = defaultResult;
            // Owned by the main window, so it stays above that window while it is open.
            CustomMessageBox msgBox = new CustomMessageBox
                             {
                                 Message = messageBoxText,
                                 MessageContent = element,
                                 Owner = Application.Current.MainWindow
                             };

            // A null caption becomes an empty title.
            if (caption != null)
            {
                msgBox.Title = caption;
            }
            else
            {
                msgBox.Title = string.Empty;
            }

            if (okButtonContent != null)
            {
                msgBox.OkButtonContent = okButtonContent;
            }
            else
            {
                msgBox.OkButtonContent = CustomMessageBoxResources.OkCaption;
            }

            msgBox._buttonConfiguration = button;


            // The order Ok, then YesNo, then Cancel matters for focus. For YesNoCancel with
            // default Cancel, the YesNo setter first focuses Yes and the Cancel setter then moves
            // focus to Cancel. Hidden buttons still take up layout space, unlike Collapsed ones.
            switch (button)
            {
                case MessageBoxButton.OK:
                    msgBox.OkButtonVisibility = Visibility.Visible;
                    msgBox.YesNoButtonVisibility = Visibility.Hidden;
                    msgBox.CancelButtonVisibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.OKCancel:
                    msgBox.OkButtonVisibility = Visibility.Visible;
                    msgBox.YesNoButtonVisibility = Visibility.Hidden;
                    msgBox.CancelButtonVisibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNo:
                    msgBox.OkButtonVisibility = Visibility.Hidden;
                    msgBox.YesNoButtonVisibility = Visibility.Visible;
                    msgBox.CancelButtonVisibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.YesNoCancel:
                    msgBox.OkButtonVisibility = Visibility.Hidden;
                    msgBox.YesNoButtonVisibility = Visibility.Visible;
                    msgBox.CancelButtonVisibility = Visibility.Visible;
                    break;
            }

            // In the MessageBoxImage enum, Asterisk, Hand and Exclamation share values with
            // Information, Error or Stop, and Warning, so those values match here too; None leaves
            // ImageSource null.
            if (icon == MessageBoxImage.Question)
            {
                msgBox.ImageSource = CustomMessageBoxResources.QuestionIcon.BitmapToBitmapSource();
            }
            else if (icon == MessageBoxImage.Asterisk)
            {
                msgBox.ImageSource = CustomMessageBoxResources.InformationIcon.BitmapToBitmapSource();
            }
            else if (icon == MessageBoxImage.Hand)
            {
                msgBox.ImageSource = CustomMessageBoxResources.ErrorIcon.BitmapToBitmapSource();
            }
            else if (icon == MessageBoxImage.Exclamation)
            {
                msgBox.ImageSource = CustomMessageBoxResources.WarningIcon.BitmapToBitmapSource();
            }


            msgBox.DontShowAgainVisibility = displayDontShowAgain ? Visibility.Visible : Visibility.Hidden;

            // Applies the application theme to the box only when a theme name is set.
            if (ApplicationThemeHelper.ApplicationThemeName != string.Empty)
            {
                msgBox.SetValue(ThemeManager.ThemeNameProperty, ApplicationThemeHelper.ApplicationThemeName);
            }

            // ShowDialog blocks until the window closes, so the wait-service scope covers the
            // whole modal session and is disposed right after it.
            using (new ApplicationWaitService())
            {
                msgBox.ShowDialog();
            }

            // False whenever the check box was not displayed, whatever DontShowAgain holds.
            rememberSelection = displayDontShowAgain && msgBox.DontShowAgain;

            return msgBox.GetResult();
        }

        #endregion

        /// <summary>
        /// Returns the result recorded by Window_Closing or by a button handler.
        /// </summary>
        protected internal MessageBoxResult GetResult()
        {
            return _result;
        }

        private void Application_Activated(object sender, EventArgs e)
        {
            if (IsActive == false)
            {
                Activate();
            }
        }

        /// <summary>
        /// Runs during every close, including the Close inside each button handler. OK maps to OK,
        /// and OKCancel or YesNoCancel map to Cancel, so closing those through the title bar yields
        /// Cancel. A YesNo box has no such fallback and stays open unless _okToClose was set.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_buttonConfiguration == MessageBoxButton.OK)
            {
                _result = MessageBoxResult.OK;
            }
            else if (_buttonConfiguration == MessageBoxButton.OKCancel || _buttonConfiguration == MessageBoxButton.YesNoCancel)
            {
                _result = MessageBoxResult.Cancel;
            }
            else if(!_okToClose)
            {
                e.Cancel = true;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            _okToClose = true;
            Close();
            // Close raises Closing, which sets _result to Cancel for OKCancel, and assigning OK
            // after Close returns overrides that. Example: an OKCancel box where OK is clicked;
            // Closing sets Cancel, this line then sets OK, and GetResult returns OK.
            _result = MessageBoxResult.OK;
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            _okToClose = true;
            Close();
            // Assigned after Close for the same reason as in OkButton_Click, because for
            // YesNoCancel Closing has just set Cancel.
            _result = MessageBoxResult.Yes;
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            _okToClose = true;
            Close();
            // Same order: No overrides the Cancel that Closing sets for YesNoCancel.
            _result = MessageBoxResult.No;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _okToClose = true;
            Close();
            // Closing already sets Cancel for OKCancel and YesNoCancel, and this assignment also
            // covers any other configuration.
            _result = MessageBoxResult.Cancel;
        }
    }
}
