/*
 * Runs the dialog where the user chooses, for each related entity type, whether its ID, its
 * description or both are shown. Populate builds one child view model per setting, sorted by name.
 * The two bool? properties act as "select all" checkboxes: a value pushes down to every child, and
 * UpdateFromChildren sets them back to true, false or null (mixed) after each child change. The
 * Store command snapshots the children into _storedSettings and closes the dialog, and the caller
 * later copies that snapshot out through PrepareItem. Closing with unsaved changes asks for
 * confirmation first.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Fenrario.Apex.Client.Common.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Microsoft.Practices.Unity;
    using Resources;
    

    #endregion

    public class RelatedEntityDisplayOptionsViewModel : BaseDialogViewModel
    {
        private IUnityContainer _container;

        private ObservableCollection<RelatedEntityDisplaySettingViewModel> _relatedEntityDisplaySettingViewModels = null;

        private bool? _allEntitiesShowDescription;

        private bool? _allEntitiesShowID;

        /// <summary>
        /// Set while AllEntitiesShowID pushes its value to the children. This stops the child
        /// setters' calls to UpdateFromChildren from recomputing the ID aggregate mid-loop. Without
        /// it, the first changed child would make the children differ and reset AllEntitiesShowID
        /// to null, and reading .Value on the next pass would throw.
        /// </summary>
        private bool _updatingID;

        private bool _updatingDescription;

        /// <summary>
        /// Null until Store runs with unsaved changes; PrepareItem reports false while it is null.
        /// </summary>
        private List<RelatedEntityDisplaySetting> _storedSettings;

        private IUserMessageService _userMessageService;

        public RelatedEntityDisplayOptionsViewModel(IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            _container = container;
            _userMessageService = userMessageService;
            TitleInfo.Title = ProjectResources.AdvancedEntityDisplayOptionsCaption;
            RelatedEntityDisplaySettingViewModels = new ObservableCollection<RelatedEntityDisplaySettingViewModel>();
            _updatingID = false;
            _updatingDescription = false;
            Store = new DelegateCommandEx(this.StoreExcecute, this.StoreCanExecute);
        }

        /// <summary>
        /// Recomputes each aggregate by comparing every child to the first one: if all match, that
        /// value is used, otherwise null marks a mix. For example, DisplayID values true, true,
        /// false give AllEntitiesShowID null. An empty list changes nothing, leaving the aggregates
        /// as they were.
        /// </summary>
        public void UpdateFromChildren()
        {
            if (_relatedEntityDisplaySettingViewModels.Count > 0)
            {
                if (!_updatingID)
                {                    
                    var firstID = _relatedEntityDisplaySettingViewModels[0].DisplayID;            
                    if (_relatedEntityDisplaySettingViewModels.All(v => v.DisplayID == firstID))
                    {
                        AllEntitiesShowID = firstID;
                    }
                    else
                    {
                        AllEntitiesShowID = null;
                    }
                }

                if (!_updatingDescription)
                {
                    var firstDescription = _relatedEntityDisplaySettingViewModels[0].DisplayDescription;
                    if (_relatedEntityDisplaySettingViewModels.All(v => v.DisplayDescription == firstDescription))
                    {
                        AllEntitiesShowDescription = firstDescription;
                    }
                    else
                    {
                        AllEntitiesShowDescription = null;
                    }
                }
            }
        }

        public void Populate(List<RelatedEntityDisplaySetting> settings)
        {
            List<RelatedEntityDisplaySettingViewModel> vms = new List<RelatedEntityDisplaySettingViewModel>();
            foreach (var setting in settings)
            {
                RelatedEntityDisplaySettingViewModel vm = new RelatedEntityDisplaySettingViewModel(this);                                       

                vm.Populate(setting);

                vms.Add(vm);
                this.AddChild(vm);
            }
            // Sort uses the children's CompareTo, so they are ordered by RelatedEntityName.
            vms.Sort();

            // The aggregates are computed here, once the new collection is in place. Calls the
            // children made during their own Populate still saw the previous collection.
            RelatedEntityDisplaySettingViewModels = new ObservableCollection<RelatedEntityDisplaySettingViewModel>(vms);

            UpdateFromChildren();

            // Reset the dirty flag when items are first populated.
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// When a snapshot exists, the caller's list is cleared, refilled with it, and true is
        /// returned. Otherwise the list is left untouched and false is returned.
        /// </summary>
        public bool PrepareItem(ref List<RelatedEntityDisplaySetting> settings)
        {
            if (_storedSettings != null)
            {
                settings.Clear();
                settings.AddRange(_storedSettings);

                return true;
            }
            return false;
        }

        public ObservableCollection<RelatedEntityDisplaySettingViewModel> RelatedEntityDisplaySettingViewModels
        {
            get
            {
                return _relatedEntityDisplaySettingViewModels;
            }
            set
            {
                if (_relatedEntityDisplaySettingViewModels != value)
                {
                    _relatedEntityDisplaySettingViewModels = value;
                    OnPropertyChanged("RelatedEntityDisplaySettingViewModels");
                }
            }
        }
        public bool? AllEntitiesShowDescription
        {
            get
            {
                return _allEntitiesShowDescription;
            }
            set
            {
                if (_allEntitiesShowDescription != value)
                {
                    _allEntitiesShowDescription = value;

                    OnPropertyChanged("AllEntitiesShowDescription");

                    // Null means the children differ and is never pushed down. Setting false makes
                    // every child also turn DisplayID on, since a child cannot hide both.
                    if (_allEntitiesShowDescription.HasValue)
                    {
                        _updatingDescription = true;
                        foreach (var vm in _relatedEntityDisplaySettingViewModels)
                        {
                            vm.DisplayDescription = _allEntitiesShowDescription.Value;
                        }
                        _updatingDescription = false;
                    }
                }
            }
        }

        public bool? AllEntitiesShowID
        {
            get
            {
                return _allEntitiesShowID;
            }
            set
            {
                if (_allEntitiesShowID != value)
                {
                    _allEntitiesShowID = value;

                    OnPropertyChanged("AllEntitiesShowID");

                    // Setting false here forces each child's DisplayDescription to true. The
                    // description aggregate then picks this up through UpdateFromChildren, because
                    // only the ID guard is set.
                    if (_allEntitiesShowID.HasValue)
                    {
                        _updatingID = true;
                        foreach (var vm in _relatedEntityDisplaySettingViewModels)
                        {
                            vm.DisplayID = _allEntitiesShowID.Value;
                        }
                        _updatingID = false;
                    }
                }
            }
        }

        #region "Commands"

        public ICommand Store { get; set; }
        /// <summary>
        /// A snapshot is taken only when there are unsaved changes. Each child writes its flags,
        /// type and name into a new RelatedEntityDisplaySetting.
        /// </summary>
        private void StoreSettings()
        {
            if (HasUnsavedChanges)
            {
                _storedSettings = new List<RelatedEntityDisplaySetting>();
                foreach (var setting in RelatedEntityDisplaySettingViewModels)
	            {
                    RelatedEntityDisplaySetting storedSetting = new RelatedEntityDisplaySetting();
		            setting.PrepareItem(ref storedSetting);
                    _storedSettings.Add(storedSetting);
	            }
            }
        }

        private void StoreExcecute(object o)
        {
            this.StoreSettings();
            // Calls the base close directly, skipping this class's override, so no "close without
            // saving" question follows right after storing.
            base.FireRequestClose(o);
        }

        private bool StoreCanExecute(object o)
        {
            // Store is enabled only while there are unsaved changes.
            return HasUnsavedChanges;
        }

        /// <summary>
        /// Any answer other than No lets the dialog close without storing anything, so
        /// _storedSettings keeps its earlier value.
        /// </summary>
        protected override void FireRequestClose(object dialogView)
        {
            if (this.HasUnsavedChanges)
            {
                var result = _userMessageService.AskQuestion(Infrastructure.Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage);
                if (result == MessageBoxResult.No)
                {
                    return;
                }
            }
            base.FireRequestClose(dialogView);
        }

        #endregion
    }
}
