/*
 * Provides the shared popup behaviour for the pass pickers. Choosing an item in the list box sets
 * EditValue, closes the popup and returns focus to the editor. The generic subclass resolves the
 * Unity container and event aggregator that subclasses use to open editors and listen for created
 * passes. It also exposes the New and None commands and the None-button flag.
 */
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public partial class StrategicPassPopupEditControl : PopupBaseEdit
    {
        protected StrategicPassPopupEditControl()
        {

        }

        /// <summary>
        /// Selection in the popup list becomes the editor value immediately, with no separate
        /// confirm step.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var listBox = sender as ListBox;
            EditValue = listBox.SelectedItem;
            ClosePopup();
            this.Focus();
        }

        private void PopupBaseEdit_Loaded(object sender, RoutedEventArgs e)
        {
            this.UpdateLayout();
        }
    }

    /// <summary>
    /// TStrategicPass needs a parameterless constructor so subclasses can seed a blank pass for the
    /// editor.
    /// </summary>
    public class StrategicPassPopupEditControl<TStrategicPass> : StrategicPassPopupEditControl
        where TStrategicPass : StrategicPass, new()
    {
        protected IEventAggregator _eventAggregator;
        protected IAggregateRootEntityActions<TStrategicPass> _passActions;
        protected IUnityContainer _container;

        protected bool _showNoneButton;

        public StrategicPassPopupEditControl()
        {
            InitializeComponent();
            // In the designer both services stay null, so the subclass commands that use them can
            // only run at runtime.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _eventAggregator = _container.Resolve<IEventAggregator>();
            }
        }

        public ICommand NewPassCommand { get; set; }
        public ICommand NoneCommand { get; set; }
        /// <summary>
        /// Only stores the flag and raises no change notification.
        /// </summary>
        public bool ShowNoneButton
        {
            get { return _showNoneButton; }
            set
            {
                if (value != _showNoneButton)
                {
                    _showNoneButton = value;
                }
            }
        }


    }
}
