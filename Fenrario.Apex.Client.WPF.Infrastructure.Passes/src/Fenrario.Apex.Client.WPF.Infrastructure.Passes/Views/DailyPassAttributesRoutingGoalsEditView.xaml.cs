/*
 * Switches between a basic and an advanced routing-goals panel with a horizontal slide. Two
 * radio-button handlers start the switch and set UseAdvancedGoals on the view model. They share
 * _activeBorder with the animation code to know which panel is current. When the sliding finishes,
 * the hidden panel is collapsed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class DailyPassAttributesRoutingGoalsEditView : BaseView
    {
        /// <summary>
        /// Starts as BasicBorder after InitializeComponent and is updated as soon as a slide
        /// starts, not when it ends.
        /// </summary>
        private Border _activeBorder;

        public DailyPassAttributesRoutingGoalsEditView():base()
        {
            InitializeComponent();
            _activeBorder = BasicBorder;
        }

        public DailyRoutingGoalsViewModel ViewModel
        {
            get
            {
                return DataContext as DailyRoutingGoalsViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Both borders stay visible while they slide. For example, with GoalsContent 600 wide and
        /// LeftToRight, the leaving border moves from 0 to 600 and the entering one from -600 to 0.
        /// RightToLeft mirrors these signs.
        /// </summary>
        private void BringControlIntoView(Border enterBorder, Border leaveBorder, FlowDirection direction)
        {
            enterBorder.Visibility = Visibility.Visible;
            leaveBorder.Visibility = Visibility.Visible;

            var animationLeaving = new DoubleAnimation();
            var animationEntering = new DoubleAnimation();

            animationLeaving.Duration = TimeSpan.FromMilliseconds(230);
            animationEntering.Duration = TimeSpan.FromMilliseconds(230);

            animationLeaving.From = 0;
            animationEntering.To = 0;
            if (direction == FlowDirection.LeftToRight)
            {
                animationLeaving.To = GoalsContent.ActualWidth;
                animationEntering.From = -GoalsContent.ActualWidth;
            }
            else
            {
                animationLeaving.To = -GoalsContent.ActualWidth;
                animationEntering.From = GoalsContent.ActualWidth;
            }

            // Only the entering animation signals completion. Both share the same 230 ms duration,
            // so both finish together.
            animationEntering.Completed += Animation_Completed;

            // Animates the X offset of each border's RenderTransform.
            leaveBorder.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animationLeaving);
            enterBorder.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animationEntering);
            // Recorded right away, so a second click during the slide is judged against the new
            // panel.
            _activeBorder = enterBorder;
        }

        private void Animation_Completed(object sender, EventArgs e)
        {
            // Uses whichever border is active when the slide ends. That may differ from the one
            // this animation brought in if the user switched again midway.
            if (_activeBorder == BasicBorder)
            {
                BasicBorder.Visibility = Visibility.Visible;
                AdvancedBorder.Visibility = Visibility.Collapsed;
            }
            else
            {
                BasicBorder.Visibility = Visibility.Collapsed;
                AdvancedBorder.Visibility = Visibility.Visible;
            }
        }


        private void BasicRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores a check for the panel already shown, so the animation does not replay.
            if (_activeBorder != BasicBorder)
            {
                BringControlIntoView(BasicBorder, AdvancedBorder, FlowDirection.LeftToRight);
                // Expects DataContext to be a DailyRoutingGoalsViewModel, because ViewModel is
                // dereferenced directly.
                ViewModel.UseAdvancedGoals = false;
            }
        }

        private void AdvancedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (_activeBorder != AdvancedBorder)
            {
                BringControlIntoView(AdvancedBorder, BasicBorder, FlowDirection.RightToLeft);
                ViewModel.UseAdvancedGoals = true;
            }
        }
    }
}
