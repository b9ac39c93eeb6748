/*
 * Drop-down editor that looks up domain entities of a type chosen at run time through EntityType.
 * On load it gets an IEntityLookupView<T> from the service locator once, copies this control's
 * settings onto the view model, and subscribes to LookupComplete and PopupOpened. Text typed into
 * EditValue flows into the view model's LookupText. Enter, Tab and Paste force a lookup, and
 * LookupComplete opens or closes the popup and writes the chosen item to SelectedValue, which is
 * mirrored back into EditValue. The generic T handlers are reached through InvokeGenericMethod
 * with EntityType, and changing RegionContextOverride throws the view away and builds a new one.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Validation;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.Common.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public partial class EntityLookupControl : PopupBaseEdit
    {
        #region Fields

        /// <summary>
        /// Content shown inside the popup; OnPopupOpenedInternal sets it to the lookup view each
        /// time the popup opens.
        /// </summary>
        public static readonly DependencyProperty LookupControlProperty = DependencyProperty.Register(
            "LookupControl", typeof (Control), typeof (EntityLookupControl), null);

        /// <summary>
        /// Supplies T for every generic handler; while it is null, changes to SelectedValue and
        /// RegionContextOverride are not passed on.
        /// </summary>
        public static readonly DependencyProperty EntityTypeProperty = DependencyProperty.Register(
            "EntityType", typeof (Type), typeof (EntityLookupControl), null);

        public static readonly DependencyProperty AllowsNoneSelectionProperty = DependencyProperty.Register(
            "AllowsNoneSelection", typeof (bool), typeof (Control), new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to true and is copied into the view model only when the lookup view is created.
        /// </summary>
        public static readonly DependencyProperty AllowNewItemsProperty = DependencyProperty.Register(
            "AllowNewItems", typeof (bool), typeof (EntityLookupControl), new UIPropertyMetadata(true));

        public static readonly DependencyProperty HideExpressionEditorProperty = DependencyProperty.Register(
            "HideExpressionEditor", typeof (bool), typeof (Control), new UIPropertyMetadata(null));

        /// <summary>
        /// Two-way by default and pushed to the source on every change; the callback copies each
        /// new value into EditValue.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            "SelectedValue", typeof (object), typeof(EntityLookupControl),
            new FrameworkPropertyMetadata(OnSelectedValueChanged)
            {
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

        /// <summary>
        /// A new value discards the current lookup view and initializes a fresh one, so the view
        /// model picks up the new context.
        /// </summary>
        public static readonly DependencyProperty RegionContextOverrideProperty = DependencyProperty.Register(
            "RegionContextOverride", typeof(SingleRegionContext), typeof(EntityLookupControl),
            new PropertyMetadata(OnRegionContextOverrideChanged));

        public static readonly DependencyProperty AllowTypeAheadProperty = DependencyProperty.Register(
            "AllowTypeAhead", typeof(bool), typeof(Control), new UIPropertyMetadata(null));

        /// <summary>
        /// Handed to the lookup view once, when the view is created.
        /// </summary>
        public static readonly DependencyProperty InstanceIDProperty = DependencyProperty.Register(
            "InstanceID", typeof(int), typeof(EntityLookupControl), null);

        /// <summary>
        /// Defaults to 500 (defaultPageSizeForLookup) and is passed to the list view model's
        /// SetPageSize when the view is created.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register(
            "PageSize", typeof(int), typeof(EntityLookupControl), new UIPropertyMetadata(defaultPageSizeForLookup));
        
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Created on the first InitializeForEntityType call and shared by the popup, text and
        /// lookup handlers; the generic methods cast it to IEntityLookupView&lt;T&gt;, so it must
        /// match EntityType.
        /// </summary>
        protected Control _entityLookupView;

        /// <summary>
        /// True only when the last lookup came from the Return key (Tab sets it false, Loaded
        /// resets it); LookupComplete reads it to decide whether to show the popup and move focus.
        /// </summary>
        protected bool LookupInvokedByEnterKey;
        private const int defaultPageSizeForLookup = 500;

        #endregion
        #region Constructors

        public EntityLookupControl()
        {
            InitializeComponent();

            // Turns type-ahead on by default; a value set by the code or XAML that uses this
            // control is applied after the constructor and replaces it, and
            // InitializeForEntityType copies the result into IsTextEditable.
            AllowTypeAhead = true;

            Loaded += EntityLookupControl_Loaded;
            EditValueChanged += EntityLookupControl_EditValueChanged;

            KeyDown += EntityLookupControl_KeyDown;

            // setup logger
            _customLogger = ServiceLocator.Current.GetInstance<ICustomLogger>();
            _customLogger.SetLoggerName(GetType());
        }

        #endregion
        #region Properties

        public Control LookupControl
        {
            get
            { 
                return (Control) GetValue(LookupControlProperty);
            }
            set
            {
                SetValue(LookupControlProperty, value);
            }
        }

        public Type EntityType
        {
            get
            {
                return (Type)GetValue(EntityTypeProperty);
            }
            set
            {
                SetValue(EntityTypeProperty, value);
            }
        }

        public bool AllowsNoneSelection
        {
            get
            {
                return (bool) GetValue(AllowsNoneSelectionProperty);
            }
            set
            {
                SetValue(AllowsNoneSelectionProperty, value);
            }
        }

        public bool AllowNewItems
        {
            get
            {
                return (bool)GetValue(AllowNewItemsProperty);
            }
            set
            {
                SetValue(AllowNewItemsProperty, value);
            }
        }

        public bool HideExpressionEditor
        {
            get
            {
                return (bool)GetValue(HideExpressionEditorProperty);
            }
            set
            {
                SetValue(HideExpressionEditorProperty, value);
            }
        }

        public object SelectedValue
        {
            get
            { 
                return GetValue(SelectedValueProperty);
            }
            set
            {
                SetValue(SelectedValueProperty, value);
            }
        }

        public SingleRegionContext RegionContextOverride
        {
            get
            {
                return GetValue(RegionContextOverrideProperty) as SingleRegionContext;
            }
            set
            {
                SetValue(RegionContextOverrideProperty, value);
            }
        }

        public bool AllowTypeAhead
        {
            get { return (bool)GetValue(AllowTypeAheadProperty); }
            set { SetValue(AllowTypeAheadProperty, value); }
        }

        public int InstanceID
        {
            get { return (int)GetValue(InstanceIDProperty); }
            set { SetValue(InstanceIDProperty, value); }
        }

        public int PageSize
        {
            get { return (int)GetValue(PageSizeProperty); }
            set { SetValue(PageSizeProperty, value); }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Puts the lookup view back into LookupControl on every opening, before the base class
        /// finishes opening the popup.
        /// </summary>
        protected override void OnPopupOpenedInternal()
        {
            LookupControl = _entityLookupView;
            base.OnPopupOpenedInternal();
        }

        protected override void OnPopupIsKeyboardFocusWithinChanged(DevExpress.Xpf.Editors.Popups.EditorPopupBase popupBase)
        {
            // intentionally do nothing here so the popup doesnt close when keyboard focus is lost
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            // intentionally do nothing here so the popup doesnt close when keyboard focus is lost
        }

        /// <summary>
        /// Creates and wires the view only while _entityLookupView is null, so settings are copied
        /// once and later changes to them reach the view model only after a rebuild. Registration
        /// with the status service runs on every call, but only for a concrete
        /// EntityLookupView&lt;T&gt; whose list shows progress.
        /// </summary>
        protected virtual void InitializeForEntityType<T>() where T : DomainEntity
        {
            if (_entityLookupView == null)
            {
                _entityLookupView =
                    ServiceLocator.Current.GetInstance<IEntityLookupView<T>>()
                    as Control;

                var lookupView = _entityLookupView as IEntityLookupView<T>;

                // The view model reports each finished lookup here; ViewModel_LookupComplete<T>
                // decides popup state and selection from it.
                lookupView.ViewModel.LookupComplete += ViewModel_LookupComplete<T>;

                PopupOpened += EntityLookupControl_PopupOpened<T>;

                Unloaded += EntityLookupControl_Unloaded;

                lookupView.InstanceID = InstanceID;
                lookupView.ViewModel.AllowsNoneSelection = AllowsNoneSelection;
                lookupView.ViewModel.AllowNewItems = AllowNewItems;
                lookupView.ViewModel.RegionContextOverride = RegionContextOverride;
                lookupView.ViewModel.HideExpressionEditor = HideExpressionEditor;
                lookupView.ViewModel.ListViewModel.SetPageSize(PageSize);

                // Applied only at creation, so changing AllowTypeAhead afterwards does not change
                // whether the text is editable.
                IsTextEditable = AllowTypeAhead;
            }

            EntityLookupView<T> lookup = _entityLookupView as EntityLookupView<T>;
            if (lookup != null)
            {
                if (lookup.ViewModel.ListViewModel != null && lookup.ViewModel.ListViewModel.ShowProgress)
                {
                    lookup.RegisterWithStatusService();
                }
            }
        }

        /// <summary>
        /// Runs under ApplicationWaitService. It seeds the view model with the current selection so
        /// the list starts on it, and runs the lookup with auto-selection off, unlike the Enter,
        /// Tab and Paste path, which passes true.
        /// </summary>
        protected virtual void EntityLookupControl_PopupOpened<T>(object sender, RoutedEventArgs e)
            where T : DomainEntity
        {
            using (new ApplicationWaitService())
            {
                var lookupView = _entityLookupView as IEntityLookupView<T>;

                if (SelectedValue != null)
                {
                    lookupView.ViewModel.SelectedItem = SelectedValue as T;
                }

                lookupView.ViewModel.AutoSelectionEnabled = false;

                lookupView.ViewModel.LookupEntity();
            }
        }

        /// <summary>
        /// Copies the text into LookupText. When EditValue holds no T entity (the user is typing),
        /// it clears SelectedValue unless initializing and writes the text back into EditValue. For
        /// example, typing "abc" while an entity is selected sets LookupText to "abc", clears
        /// SelectedValue (whose callback blanks EditValue), and then sets EditValue back to "abc".
        /// </summary>
        protected virtual void SetLookupText<T>(string newText, bool initializing) where T : DomainEntity
        {
            if (_entityLookupView == null)
            {
                return;
            }

            var entityLookupView = _entityLookupView as IEntityLookupView<T>;

            if (entityLookupView == null)
            {
                return;
            }

            var viewModel = ((IEntityLookupView<T>)_entityLookupView).ViewModel;

            if (viewModel != null)
            {
                viewModel.LookupText = newText;

                // An entity in EditValue means the text came from a selection, so the selection is
                // kept and EditValue is left alone.
                if (!(EditValue is T))
                {
                    if (!initializing)
                    {
                        if (SelectedValue != null)
                            SelectedValue = null;
                    }

                    EditValue = newText;
                }
            }
        }

        /// <summary>
        /// Sets whether a match is selected automatically, refreshes the item list, then runs the
        /// lookup; the refresh comes first so the lookup works on current items.
        /// </summary>
        protected virtual void LookupEntity<T>(bool selectWhenFound) where T : DomainEntity
        {
            var entityLookupView = _entityLookupView as IEntityLookupView<T>;

            entityLookupView.ViewModel.AutoSelectionEnabled = selectWhenFound;
            entityLookupView.ViewModel.RefreshItemsCommand.Execute(null);
            entityLookupView.ViewModel.LookupEntity();
        }

        /// <summary>
        /// Override hook with an empty body, called after EditValue has been updated from a new
        /// SelectedValue, and only when EntityType is set.
        /// </summary>
        protected virtual void OnSelectedValueChanged(object selectedValue)
        {
        }

        #endregion
        #region Non-Event Based

        /// <summary>
        /// Mirrors SelectedValue into EditValue. That raises EditValueChanged and then
        /// SetLookupText, which sees a T in EditValue and leaves the selection alone.
        /// </summary>
        private static void OnSelectedValueChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            var control = sender as EntityLookupControl;

            if (control.EntityType != null)
            {
                control.EditValue = e.NewValue;
                control.OnSelectedValueChanged(e.NewValue);
            }
        }

        /// <summary>
        /// If EntityType is still null, nothing happens here; Loaded later creates the view and
        /// picks up the override then, because _entityLookupView is still null.
        /// </summary>
        private static void OnRegionContextOverrideChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            var control = sender as EntityLookupControl;

            if (control.EntityType != null)
            {
                control._entityLookupView = null;
                control.GetType().InvokeGenericMethod("InitializeForEntityType", control, control.EntityType, null);
            }
        }

        private void EntityLookupControl_EditValueChanged(object sender, EditValueChangedEventArgs args)
        {
            // A null EditValue becomes an empty string, so this path never passes null text; only
            // Loaded passes null, with initializing set to true.
            var text = args.NewValue == null ? string.Empty : args.NewValue.ToString();
            GetType().InvokeGenericMethod("SetLookupText", this, EntityType, text, false);
        }

        /// <summary>
        /// Gives keyboard focus back to the editor after the popup closes.
        /// </summary>
        private void PopupBaseEdit_PopupClosed(object sender, ClosePopupEventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// With the popup open, it closes on a none choice, a changed selection or a new item. With
        /// the popup closed, an Enter lookup that selected nothing opens it. For example, Enter on
        /// "abc" with no unique match shows the popup, while a match sets SelectedValue and moves
        /// focus to the next control.
        /// </summary>
        protected virtual void ViewModel_LookupComplete<T>(object source, LookupCompleteEventArgs e) where T : DomainEntity
        {
            if (IsPopupOpen)
            {
                if (e.IsNoneSelected || e.SelectionChanged || e.NewItem)
                {
                    ClosePopup();
                }
            }
            else if (!e.SelectionChanged && LookupInvokedByEnterKey)
            {
                ShowPopup();
            }

            // A none choice clears both values and returns before the selection branch.
            if (e.IsNoneSelected)
            {
                EditValue = null;
                SelectedValue = null;

                return;
            }

            if (e.SelectionChanged)
            {
                SelectedValue = ((IEntityLookupView<T>) _entityLookupView).ViewModel.SelectedItem;

                if (LookupInvokedByEnterKey)
                {
                    MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        /// <summary>
        /// Skipped in the designer. The view is created first so that SetLookupText, called with
        /// null text and initializing true, can seed the view model without clearing an existing
        /// SelectedValue.
        /// </summary>
        private void EntityLookupControl_Loaded(object source, EventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            LookupInvokedByEnterKey = false;

            GetType().InvokeGenericMethod("InitializeForEntityType", this, EntityType, null);
            GetType().InvokeGenericMethod("SetLookupText", this, EntityType, null, true);
        }

        /// <summary>
        /// Closes the lookup view if it supports closing; _entityLookupView keeps its reference, so
        /// a later Loaded does not create a new view.
        /// </summary>
        protected void EntityLookupControl_Unloaded(object sender, RoutedEventArgs e)
        {
            var closeableView = _entityLookupView as ICloseableView;

            closeableView?.Close();
        }

        // This is a cheap hack to make the control "pass" through Enter and Tab key presses,
        //   but more correctly this control should implement IKeyPressedProvider and the view should bind the KeyPressed
        //   event to move the focus in the right way
        private void EntityLookupControl_KeyDown(object source, KeyEventArgs e)
        {
            using (new ApplicationWaitService())
            {
                if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    // Only Return is marked handled, so it stops there; Tab stays unhandled and
                    // normal focus traversal still moves on after the lookup.
                    LookupInvokedByEnterKey = e.Key == Key.Return;
                    GetType().InvokeGenericMethod("LookupEntity", this, EntityType, true);
                    if (LookupInvokedByEnterKey)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// The paste goes through EditStrategy first so that EditValueChanged pushes the pasted
        /// text into LookupText before the lookup runs with auto-selection on.
        /// </summary>
        public override void Paste()
        {
            // do the default paste move - this is mainly to deal with null text inputs
            EditStrategy.Paste();

            using (new ApplicationWaitService())
            {
                // then do a forced lookup
                GetType().InvokeGenericMethod("LookupEntity", this, EntityType, true);
            }
        }

        #endregion
    }
}
