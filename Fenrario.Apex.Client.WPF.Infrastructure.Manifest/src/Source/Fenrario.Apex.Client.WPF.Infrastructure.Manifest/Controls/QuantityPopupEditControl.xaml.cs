/*
 * A popup editor for a Quantities value that also exposes three size titles read from the current
 * business unit's aliases. Value changes from the inner text editors are re-raised as this
 * control's own bubbling routed events, so ancestors can handle them without knowing which inner
 * editor fired. The container and event aggregator are resolved only at run time, not in the
 * designer.
 */
using DevExpress.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for QuantityPopupEditControl.xaml
    /// </summary>
    public partial class QuantityPopupEditControl : PopupBaseEdit
    {
        private IEventAggregator _eventAggregator;
        private IUnityContainer _container;

        #region Quantities Dependency Property

        /// <summary>
        /// Registered without metadata, so Quantities is null until a value is bound or assigned.
        /// </summary>
        public static readonly DependencyProperty QuantitiesDependency =
            DependencyProperty.Register("Quantities", typeof(Quantities), typeof(QuantityPopupEditControl));
        #endregion

        #region "QuantityPopup Value Changing"

        public event EditValueChangingEventHandler QuantityPopupValueChanging
        {
            add { AddHandler(QuantityPopupValueChangingEvent, value); }
            remove { RemoveHandler(QuantityPopupValueChangingEvent, value); }
        }

        public static readonly RoutedEvent QuantityPopupValueChangingEvent =
            EventManager.RegisterRoutedEvent("QuantityPopupValueChanging",
            RoutingStrategy.Bubble, typeof(EditValueChangingEventHandler), typeof(QuantityPopupEditControl));

        /// <summary>
        /// The inner editor's args object is reused: its RoutedEvent is replaced before raising, so
        /// handlers receive this control's event carrying the original old and new values.
        /// </summary>
        protected virtual void OnQuantityPopupValueChanging(EditValueChangingEventArgs e)
        {
            e.RoutedEvent = QuantityPopupValueChangingEvent;
            RaiseEvent(e);
        }
        #endregion

        #region "QuantityPopup Value Changed"

        public event EditValueChangedEventHandler QuantityPopupValueChanged
        {
            add { AddHandler(QuantityPopupValueChangedEvent, value); }
            remove { RemoveHandler(QuantityPopupValueChangedEvent, value); }
        }

        public static readonly RoutedEvent QuantityPopupValueChangedEvent =
            EventManager.RegisterRoutedEvent("QuantityPopupValueChanged",
            RoutingStrategy.Bubble, typeof(EditValueChangedEventHandler), typeof(QuantityPopupEditControl));

        protected virtual void OnQuantityPopupValueChanged(EditValueChangedEventArgs e)
        {
            e.RoutedEvent = QuantityPopupValueChangedEvent;
            RaiseEvent(e);
        }
        #endregion

        public QuantityPopupEditControl()
        {
            InitializeComponent();

            // The service locator is skipped in the designer, so both fields stay null there and
            // any code using them must allow for that.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _eventAggregator = this._container.Resolve<IEventAggregator>();
            }
        }

        public Quantities Quantities
        {
            get { return (Quantities)GetValue(QuantitiesDependency); }
            set { SetValue(QuantitiesDependency, value); }
        }

        /// <summary>
        /// Each title is read from the current region context on every access rather than cached;
        /// the cast throws if the current context is not a RegionContext.
        /// </summary>
        public string Size1QuantitiesTitle => ((RegionContext)SingleRegionContext.Current).BusinessUnit.Size1Alias;

        public string Size2QuantitiesTitle => ((RegionContext)SingleRegionContext.Current).BusinessUnit.Size2Alias;

        public string Size3QuantitiesTitle => ((RegionContext)SingleRegionContext.Current).BusinessUnit.Size3Alias;

        private void TextEdit_ValueChanging(object sender, EditValueChangingEventArgs e)
        {
            //have to handle the event, as we don't strictly control which row the spinners are in.
            this.OnQuantityPopupValueChanging(e);
        }

        private void TextEdit_ValueChanged(object sender, EditValueChangedEventArgs e)
        {
            this.OnQuantityPopupValueChanged(e);
        }

        /// <summary>
        /// Forces a synchronous layout pass as soon as the control is loaded.
        /// </summary>
        private void PopupBaseEdit_Loaded(object sender, RoutedEventArgs e)
        {
            this.UpdateLayout();
        }
    }
}
