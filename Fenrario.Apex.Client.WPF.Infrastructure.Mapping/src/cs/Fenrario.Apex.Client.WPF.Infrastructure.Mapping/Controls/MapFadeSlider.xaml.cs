/*
 * Defines a DevExpress popup edit control for map fading. It exposes a bindable SliderValue,
 * defaulting to 1.0, and a command that opens its popup. The constructor builds that command, so a
 * binding or caller can invoke it to call ShowPopup.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Foundation.Commands;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls
{
    public partial class MapFadeSlider : PopupBaseEdit
    {
        public static readonly DependencyProperty ShowSliderCommandProperty =
            DependencyProperty.Register(
                "ShowSliderCommand", typeof (ICommand), typeof (MapFadeSlider),
                new UIPropertyMetadata(null));

        public static DependencyProperty SliderValueProperty =
          DependencyProperty.Register(
          "SliderValue", typeof(double), typeof(MapFadeSlider),
          new UIPropertyMetadata(Convert.ToDouble(1.0)));

        public MapFadeSlider()
        {
            InitializeComponent();

            // Assigned after InitializeComponent as a local value of the dependency property;
            // executing it runs ShowSliderCommandExecute and so ShowPopup.
            ShowSliderCommand = new DelegateCommandEx(ShowSliderCommandExecute, true);
        }

        public ICommand ShowSliderCommand
        {
            get { return (ICommand) GetValue(ShowSliderCommandProperty); }
            set { SetValue(ShowSliderCommandProperty, value); }
        }

        public double SliderValue
        {
            get { return (double)GetValue(SliderValueProperty); }
            set { SetValue(SliderValueProperty, value); }
        }

        private void ShowSliderCommandExecute()
        {
            ShowPopup();
        }
    }
}
