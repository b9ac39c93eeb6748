using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    /// <summary>
    /// View model for editing the depot equipment resources of a routing session.
    /// </summary>
    public class RoutingSessionResourceViewModel : BaseDialogViewModel,IDropViewModel
    {
        #region Fields
        private RoutingSession _session;
        private ObservableCollection<DepotEquipment> _depotEquipment;
        private bool _useEquipmentUsageOrdering;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly IUserMessageService _userMessageService;
        private string _validationWarningString;

        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of RoutingSessionResourceViewModel 
        /// </summary>
        public RoutingSessionResourceViewModel(
                IUnityContainer container,
                ICustomLogger customLogger,
                IUserMessageService userMessageService,
                ITitleViewModel titleInfo
            )
            : base(titleInfo)
        {

            // The title is fixed here; the other state is filled in by Populate.
            TitleInfo.Title = ProjectResources.SessionResourcesTitle;

            _container = container;
            _customLogger = customLogger;
            _userMessageService = userMessageService;

            // The delete command's CanExecute reads this collection, so it must never be null.
            SelectedDepotEquipment = new ObservableCollection<DepotEquipment>();

            AddNewDepotEquipmentCommand = new DelegateCommandEx(AddNewDepotEquipmentExecute,
                AddNewDepotEquipmentCanExecute, _customLogger, false);

            DeleteSelectedDepotEquipmentCommand = new DelegateCommandEx(
                DeleteSelectedDepotEquipmentExecute ,
                DeleteSelectedDepotEquipmentCanExecute, _customLogger, true);

            SaveCurrentItems = new DelegateCommandEx(SaveCurrentItemsExecute, CanSaveCurrentItemsExecute, false);

        }
        #endregion

        #region Public Events

        /// <summary>
        /// Event raised to save session resource changes .
        /// </summary>
        public event Action<object> SaveSessionResource;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Size1Label from the business unit alias.
        /// </summary>
        public string Size1Label
        {
            get { return BusinessUnitAliasTool.Size1; }
        }

        /// <summary>
        /// Gets the Size2Label from the business unit alias.
        /// </summary>
        public string Size2Label
        {
            get { return BusinessUnitAliasTool.Size2; }
        }

        /// <summary>
        /// Gets the Size3Label from the business unit alias.
        /// </summary>
        public string Size3Label
        {
            get { return BusinessUnitAliasTool.Size3; }
        }

        /// <summary>
        /// Gets or sets the depot equipment for this session.
        /// </summary>
        /// <value>The depot equipment.</value>
        public ObservableCollection<DepotEquipment> DepotEquipment
        {
            // Created on first read, so this never returns null. The setter raises a change only
            // when the reference changes. Adding to or removing from the collection does not raise
            // it, which is why FireDepotEquipmentPropertyChanged exists.
            get
            {
                if (_depotEquipment == null)
                    _depotEquipment = new ObservableCollection<DepotEquipment>();
                return _depotEquipment;
            }
            set
            {
                if (_depotEquipment != value)
                {
                    _depotEquipment = value;
                    OnPropertyChanged("DepotEquipment");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use equipment usage ordering].
        /// </summary>
        public bool UseEquipmentUsageOrdering 
        {
            get { return _useEquipmentUsageOrdering; }
            set
            {
                if (_useEquipmentUsageOrdering != value)
                {
                    _useEquipmentUsageOrdering = value;
                    OnPropertyChanged("UseEquipmentUsageOrdering");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of selected depot equipment
        /// </summary>
        public ObservableCollection<DepotEquipment> SelectedDepotEquipment { get; set; }

        /// <summary>
        /// Gets the command used to perform the save current items operation.
        /// </summary>
        public ICommand SaveCurrentItems { get; private set; }

        /// <summary>
        /// Gets the command used to add new depot equipment.
        /// </summary>
        public ICommand AddNewDepotEquipmentCommand { get; private set; }

        /// <summary>
        /// Gets the command used to deleted the selected depot equipment.
        /// </summary>
        public ICommand DeleteSelectedDepotEquipmentCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        ///<value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// sets the underlying model
        /// </summary>
        /// <param name="session">The routing session.</param>
        /// <param name="isReadOnlyMode">if set to <c>true</c> [is read only mode].</param>
        public void Populate(RoutingSession session, bool isReadOnlyMode = false)
        {
            // A null session keeps the previous session and collection, but still applies the
            // read-only mode and clears HasUnsavedChanges.
            if (session != null)
            {
                _session = session;
                UseEquipmentUsageOrdering = session.UseEquipmentOrdering;

                if (session.DepotEquipment != null)
                {
                    // The session's array is copied, so edits here do not reach the session until
                    // Prepare writes them back.
                    DepotEquipment = new ObservableCollection<DepotEquipment>(session.DepotEquipment);
                    Validate();
                }
                else
                    DepotEquipment = new ObservableCollection<DepotEquipment>();
            }
            IsReadOnly = isReadOnlyMode;
            OnPropertyChanged("DepotEquipment");
            // Cleared after the collection is replaced, so the freshly loaded state starts as
            // unchanged.
            HasUnsavedChanges = false;

        }

        /// <summary>
        /// preps the view model to send data to the model
        /// </summary>
        /// <param name="session">The session.</param>
        public void Prepare(RoutingSession session)
        {
            session.UseEquipmentOrdering = UseEquipmentUsageOrdering;
            // Writes a snapshot array; later edits to the collection do not touch the session.
            session.DepotEquipment = DepotEquipment.ToArray();
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Gets the validation warning string
        /// </summary>
        public virtual String ValidationWarningString
        {
            get { return _validationWarningString; }
            protected set
            {
                if (_validationWarningString != value)
                {
                    _validationWarningString = value;
                    OnPropertyChanged("ValidationWarningString", false, false);
                }
            }
        }

        /// <summary>
        /// Fires DepotEquipmentChanged event manually because the ObservableCollection doesn't catch all the events
        /// </summary>
        public void FireDepotEquipmentPropertyChanged()
        {
            OnPropertyChanged("DepotEquipment");
        }

        /// <summary>
        /// Gets validation results for the view 
        /// </summary>
        /// <returns>ValidationResult</returns>
        public override ValidationResult Validate()
        {
            base.Validate();
            var result = new ValidationResult(true, null);

            // An empty list is invalid, and the warning string keeps whatever value it had before.
            if (!DepotEquipment.Any())
            {
                result = new ValidationResult(false, ProjectResources.InvalidNumberOfResourcesError);
                return result;
            }

            // More than 1000 items gives only a warning and the result stays valid; exactly 1000
            // gives no warning.
            ValidationWarningString = DepotEquipment.Count > 1000
                                          ? string.Format(ProjectResources.EquipmentQuantityWarningMessage,
                                                          DepotEquipment.Count)
                                          : string.Empty;

            return result;
        }

        /// <summary>
        /// Requests that this instance is closed.
        /// </summary>
        /// <param name="o">The object that triggered the request.</param>
        protected override void FireRequestClose(object o)
        {

            // Answering No cancels the close. Any other answer restores the stored session's
            // values before closing.
            if (HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion(PresentationResources.AreYouSureYouWantToCloseWithoutSavingMessage) == MessageBoxResult.No)
                {
                    return;
                }
                Reset();
            }

            base.FireRequestClose(o);
        }

        #endregion

        #region Private Methods

        #region Executable Methods
        private bool DeleteSelectedDepotEquipmentCanExecute()
        {
            return !IsReadOnly && SelectedDepotEquipment.Any();
        }

        private void DeleteSelectedDepotEquipmentExecute()
        {
            MessageBoxResult result = _userMessageService.AskQuestion(ProjectResources.DeleteResourcesMessage);

            if(result == MessageBoxResult.No)
                return;

            // The selected items are copied first, so the loop does not enumerate a bound
            // collection that the removals may change.
            DepotEquipment[] des = SelectedDepotEquipment.ToArray();
            foreach (DepotEquipment de in des)
            {
                DepotEquipment.Remove(de);

            }

            FireDepotEquipmentPropertyChanged();
        }

        private void AddNewDepotEquipmentExecute()
        {
            IDepotEquipmentEditView editView = _container.Resolve<IDepotEquipmentEditView>();
            // The editor gets its own copy of the current list. New items come back through
            // RequestSaveDepotEquipment.
            editView.ViewModel.ExistingDepotEquipment = new ObservableCollection<DepotEquipment>(DepotEquipment);
            editView.ViewModel.RequestSaveDepotEquipment += IDepotEquipmentEditView_RequestSaveDepotEquipment;
            RegionTool.AddView(editView, null);

            OnPropertyChanged("DepotEquipment");
        }

        private bool AddNewDepotEquipmentCanExecute()
        {
            return !IsReadOnly;
        }

        private bool CanSaveCurrentItemsExecute(object view)
        {
            if (IsReadOnly)
            {
                return false;
            }

            // Read-only mode never saves. Otherwise there must be unsaved changes and a valid
            // state.
            return IsValid && HasUnsavedChanges;
        }
        private void SaveCurrentItemsExecute(object view)
        {
            if (SaveSessionResource != null)
                SaveSessionResource(this);

            // Calls the base close directly, which skips this class's unsaved-changes question and
            // Reset.
            base.FireRequestClose(view);
        }

        private void Reset()
        {
            UseEquipmentUsageOrdering = _session.UseEquipmentOrdering;
            DepotEquipment = _session.DepotEquipment != null
                                 ? new ObservableCollection<DepotEquipment>(_session.DepotEquipment)
                                 : new ObservableCollection<DepotEquipment>();
        }
        #endregion

        #region Event Handlers
        private void IDepotEquipmentEditView_RequestSaveDepotEquipment(DepotEquipment[] depotEquipment)
        {
            foreach (DepotEquipment de in depotEquipment)
            {
                // Items already present, by Contains, are skipped, so re-saving the same equipment
                // adds no duplicate.
                if (!DepotEquipment.Contains(de))
                    DepotEquipment.Add(de);
            }
            OnPropertyChanged("DepotEquipment");
        }

        /// <summary>
        /// Executes the drop.
        /// </summary>
        /// <param name="dropObject">The drop object.</param>
        public void ExecuteDrop(DropObject dropObject)
        {
            if (dropObject.DropData is List<DepotEquipment> && dropObject.ObjectDroppedOn is DepotEquipment)
            {

                DepotEquipment dropTarget = dropObject.ObjectDroppedOn as DepotEquipment;
                // The target's index is taken before removal, because the target may itself be one
                // of the dragged items.
                int oldTargetIdx = DepotEquipment.IndexOf(dropTarget);
                List<DepotEquipment> eqList = dropObject.DropData as List<DepotEquipment>;
                int targetIdx;
                
                foreach (DepotEquipment eq in eqList)
                {
                    DepotEquipment.Remove(eq);
                }

                // Make sure we're not out of bounds
                targetIdx = DepotEquipment.IndexOf(dropTarget);

                // IndexOf gives -1 when the target was dragged. The old index is then used, capped
                // at Count. For example, with A,B,C, dragging C onto C gives old index 2 and Count
                // 2, so targetIdx is 2.
                if (targetIdx < 0 || targetIdx > DepotEquipment.Count - 1)
                {
                    targetIdx = Math.Min(oldTargetIdx, DepotEquipment.Count);
                }

                if (dropObject.DropPosition == DropPosition.Before)
                {
                    // Reversing before repeated inserts at one index keeps the dragged order. With
                    // A,B,C,D,E, dragging B,D before E gives A,C,B,D,E. The caller's DropData list
                    // is reversed in place.
                    eqList.Reverse();

                    foreach (DepotEquipment equipment in eqList)
                    {
                        DepotEquipment.Insert(targetIdx, equipment);
                    }
                }
                else if (dropObject.DropPosition == DropPosition.After)
                {
                    // This happens only through the fallback above, when the dragged target was
                    // last, so the items are appended.
                    if (targetIdx == DepotEquipment.Count)
                    {
                        foreach (DepotEquipment equipment in eqList)
                        {
                            DepotEquipment.Add(equipment);
                        }                        
                    }
                    else if (targetIdx == oldTargetIdx && eqList.Contains(dropTarget))
                    {
                        eqList.Reverse();

                        foreach (DepotEquipment equipment in eqList)
                        {
                            DepotEquipment.Insert(targetIdx, equipment);
                        }
                    }
                    else
                    {
                        eqList.Reverse();

                        foreach (DepotEquipment equipment in eqList)
                        {
                            // This inserts after the target. With A,B,C,D,E, dragging B,D after A
                            // gives A,B,D,C,E.
                            DepotEquipment.Insert(targetIdx + 1, equipment);
                        }   
                    }
                }
            }
            // This is set on every call, including one whose data did not match the check above.
            HasUnsavedChanges = true;
        }

        /// <summary>
        /// Determines whether [is drop allowed] [the specified drop object].
        /// </summary>
        /// <param name="dropObject">The drop object.</param>
        /// <returns><c>true</c> if drop is allowed; otherwise, <c>false</c>.</returns>
        public bool DropAllowed(DropObject dropObject)
        {
            if(IsReadOnly)
                return false;
            
            if (dropObject.ObjectDroppedOn is DepotEquipment &&
                dropObject.DropData is List<DepotEquipment>)
            {
                // Only Before and After drops of an equipment list onto a piece of equipment are
                // accepted.
                if(dropObject.DropPosition == DropPosition.Before || dropObject.DropPosition == DropPosition.After)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether [is placement allowed] [the specified drop object].
        /// </summary>
        /// <param name="dropObject">The drop object.</param>
        /// <returns><c>true</c> if placement is allowed; otherwise, <c>false</c>.</returns>
        public bool PlacementAllowed(DropObject dropObject)
        {
            // Placement depends only on read-only mode.
            return !IsReadOnly;
        }

        #endregion

        #endregion
    }
}
