using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DomainObject = Fenrario.Apex.Client.Common.Core.Models.DomainEntity;
using GenericsHelper = Fenrario.Apex.Client.Common.Foundation.Tools.GenericsHelper;
using ApplicationWaitService = Fenrario.Apex.Client.WPF.Foundation.Services.ApplicationWaitService;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// The depot lookup control.
    /// </summary>
    public class DepotLookupControl : EntityLookupControl
    {
        #region Fields

        /// <summary>
        /// Set true by Return, and set false by Tab and on every load.
        /// </summary>
        private bool _lookupInvokedByEnterKey;
        private const int _defaultPageSizeForLookup = 500;

        #endregion

        #region Constructor

        /// <summary>
        /// Overridden constructor.
        /// </summary>
        public DepotLookupControl()
        {
            InitializeComponent();
            this.AllowTypeAhead = true;
            Loaded += DepotLookupControl_Loaded;
            EditValueChanged += DepotLookupControl_EditValueChanged;
            KeyDown += DepotLookupControl_KeyDown;
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The allows check box visibility dependency property.
        /// </summary>
        public static readonly DependencyProperty AllowsCheckBoxVisibilityProperty =
            DependencyProperty.Register("AllowsCheckBoxVisibility", typeof(bool), typeof(Control), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the allows check box visibility property.
        /// </summary>
        /// <value>The allows check box visibility property.</value>
        public bool AllowsCheckBoxVisibility
        {
            get { return (bool)GetValue(AllowsCheckBoxVisibilityProperty); }
            set { SetValue(AllowsCheckBoxVisibilityProperty, value); }
        }

        /// <summary>
        /// The allows purchasable feature visibility dependency property.
        /// </summary>
        public static readonly DependencyProperty AllowsPurchasableFeatureVisibilityProperty =
            DependencyProperty.Register("AllowsPurchasableFeatureVisibility", typeof(bool), typeof(Control), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the allows purchasable feature visibility property.
        /// </summary>
        /// <value>The allows purchasable feature visibility property.</value>
        public bool AllowsPurchasableFeatureVisibility
        {
            get { return (bool)GetValue(AllowsPurchasableFeatureVisibilityProperty); }
            set { SetValue(AllowsPurchasableFeatureVisibilityProperty, value); }
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// Handles post opening logic after popup has been opened
        /// </summary>
        protected override void OnPopupOpenedInternal()
        {
            // (1) Set the values of the properties needed to initialize the lookup popup in the base class.
            base.LookupControl = this._entityLookupView;

            // (2) Allow the base class to complete the rest of the process of opening the popup.
            base.OnPopupOpenedInternal();
        }

        protected override void OnPopupIsKeyboardFocusWithinChanged(DevExpress.Xpf.Editors.Popups.EditorPopupBase popupBase)
        {
            // Use this method to prevent the wrong behavior when lookup popup opens
            // It uses the popup view focus handling to determine whether to toggle the control popup
            // which mystically toggles the popup open and closes it
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            // This LookupControl control handles lookup behaviors differently
            // since it does not provide the Clear button like all other
            // application approved lookups and results in lookup popping up after successful change
            // over and over.
        }

        /// <summary>
        /// Runs through reflection with EntityType as T. The view and its settings are created only
        /// when no view exists yet. Later changes to these properties reach the view model only
        /// after the view is cleared and rebuilt.
        /// </summary>
        protected override void InitializeForEntityType<T>()
        {
            if (this._entityLookupView == null)
            {
                this._entityLookupView = ServiceLocator.Current.GetInstance<IEntityLookupView<T>>() as Control;

                IEntityLookupView<T> entityLookupView = this._entityLookupView as IEntityLookupView<T>;

                entityLookupView.ViewModel.LookupComplete += ViewModel_LookupComplete<T>;

                // Bound here rather than in the constructor because the handler is generic and T
                // is known only at this point.
                PopupOpened += DepotLookupControl_PopupOpened<T>;
                Unloaded += DepotLookupControl_Unloaded;

                entityLookupView.InstanceID = this.InstanceID;
                entityLookupView.ViewModel.AllowsNoneSelection = this.AllowsNoneSelection;
                entityLookupView.ViewModel.AllowsCheckBoxVisibility = AllowsCheckBoxVisibility;
                entityLookupView.ViewModel.AllowsPurchasableFeatureVisibility = AllowsPurchasableFeatureVisibility;
                entityLookupView.ViewModel.AllowNewItems = AllowNewItems;
                entityLookupView.ViewModel.RegionContextOverride = this.RegionContextOverride;
                entityLookupView.ViewModel.HideExpressionEditor = HideExpressionEditor;

                entityLookupView.ViewModel.ListViewModel.PageSize = this.PageSize;

                // AllowTypeAhead is set true in the constructor, so the text stays editable unless
                // it is changed before the view is built.
                base.IsTextEditable = this.AllowTypeAhead;
            }

            // Runs on every call, even when the view already existed. Only the concrete
            // EntityLookupView registers with the status service; other IEntityLookupView
            // implementations skip this step.
            EntityLookupView<T> entityLookupViewAssignedToBreakBugs = this._entityLookupView as EntityLookupView<T>;
            if (entityLookupViewAssignedToBreakBugs != null)   // EntityLookupView used in other scenarios than grid
            {
                entityLookupViewAssignedToBreakBugs.RegisterWithStatusService();
            }
        }

        /// <summary>
        /// The new value is copied to EditValue only once EntityType is set; earlier changes are
        /// ignored.
        /// </summary>
        private static void OnSelectedValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DepotLookupControl senderControl = sender as DepotLookupControl;

            if (senderControl.EntityType != null)
            {
                senderControl.EditValue = e.NewValue;
            }
        }

        /// <summary>
        /// Clearing the view makes InitializeForEntityType build a new one, so the new override
        /// reaches a fresh view model. Nothing happens until EntityType is set.
        /// </summary>
        private static void OnRegionContextOverrideChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DepotLookupControl senderControl = sender as DepotLookupControl;

            if (senderControl.EntityType != null)
            {
                senderControl._entityLookupView = null;
                GenericsHelper.InvokeGenericMethod(senderControl.GetType(), "InitializeForEntityType",
                                         senderControl, senderControl.EntityType, null);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The current selection is given to the view model before the lookup runs, so the popup
        /// opens on it. The wait service stays active until the lookup returns.
        /// </summary>
        protected void DepotLookupControl_PopupOpened<T>(object sender, RoutedEventArgs e) where T : DomainObject
        {
            using (new ApplicationWaitService())
            {
                IEntityLookupView<T> entityLookupView =
                    this._entityLookupView as IEntityLookupView<T>;

                if (SelectedValue != null)
                {
                    entityLookupView.ViewModel.SelectedItem = SelectedValue as T;
                }

                entityLookupView.ViewModel.AutoSelectionEnabled = false;

                entityLookupView.ViewModel.LookupEntity();
            }
        }

        private void DepotLookupControl_EditValueChanged(object sender, EditValueChangedEventArgs args)
        {
            // A null edit value becomes empty text, so SetLookupText always receives a string on
            // this path.
            string text = (args.NewValue == null) ? string.Empty : args.NewValue.ToString();
            GenericsHelper.InvokeGenericMethod(GetType(), "SetLookupText",
                                     this, EntityType, text, false);
        }

        private void PopupBaseEdit_PopupClosed(object sender, ClosePopupEventArgs e)
        {
            this.Focus();
        }

        private void DepotLookupControl_Loaded(object source, EventArgs e)
        {
            // Stops the designer from resolving views from the service locator.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Cleared on every load so a Return press from an earlier load does not carry over.
            _lookupInvokedByEnterKey = false;

            // Deferred to Loaded because in the constructor EntityType would not yet hold the
            // value assigned in XAML.
            GenericsHelper.InvokeGenericMethod(GetType(), "InitializeForEntityType", this, this.EntityType, null);

            GenericsHelper.InvokeGenericMethod(GetType(), "SetLookupText",
                                     this, EntityType, null, true);
        }

        protected void DepotLookupControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Depot lookup view will be injected into differnet view models, so it's only unload in that scenario
            Foundation.Interfaces.ICloseableView viewToClose = _entityLookupView as
                                                               Foundation.Interfaces.ICloseableView;

            // Only views that implement ICloseableView are closed; any other view stays open.
            if (viewToClose != null)
                viewToClose.Close();
        }

        private void DepotLookupControl_KeyDown(object source, KeyEventArgs e)
        {
            using (new ApplicationWaitService())
            {
                if (e.Key == Key.Return
                    || e.Key == Key.Tab)
                {
                    // Return and Tab both run the lookup, but only Return sets the flag and marks
                    // the key handled, so Tab still moves focus.
                    _lookupInvokedByEnterKey = (e.Key == Key.Return) ? true : false;

                    GenericsHelper.InvokeGenericMethod(GetType(), "LookupEntity",
                                             this, EntityType, true);

                    // Using the enter key we must mark the event as handled to avoid
                    // the text box process shifting focus and closing the pop up.
                    if (_lookupInvokedByEnterKey)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion

        #region Overrides

        public override void Paste()
        {
            // Do default text paste and then perform lookup to save a roundtrip
            // for development specified paste handling is performed in base class.
            EditStrategy.Paste();

            // Runs after the pasted text is in place, so the lookup searches for the pasted value.
            using (new ApplicationWaitService())
            {
                GenericsHelper.InvokeGenericMethod(GetType(), "LookupEntity",
                                         this, EntityType, true);
            }
        }


        #endregion
    }
}
