using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// This provides the basic functionality necessary for moving a region.
    /// </summary>
    public class RegionMoveViewModel : BaseDialogViewModel, IRegionMoveViewModel
    {
        private List<Region> _targetedRegions;
        private List<Region> _regions;
        private Region _newParentRegion;

        private readonly IUnityContainer _container;
        private IRegionDataService _regionDataService;
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;

        private string _regionLookupText = string.Empty;
        private bool _isProcessing;
        /// <summary>
        /// The view shows the null-parent title until Regions is set with a first region that has a
        /// parent.
        /// </summary>
        private string _currentParentRegion = RegionMoveView.NullParentTitle;

        /// <summary>
        /// Initializes the RegionMoveViewModel.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="regionDataService">The region data service.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="logger">The logger.</param>
        public RegionMoveViewModel(IUnityContainer container, IRegionDataService regionDataService, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _container = container;
            _regionDataService = regionDataService;
            _userMessageService = userMessageService;
            _logger = logger;
            _logger.SetLoggerName(GetType());

            TitleInfo.Title = ProjectResources.MoveRegionCaption;             
            InitializeCommands();
        }

        /// <summary>
        /// Populates the <see cref="RegionMoveViewModel"/> class with a list of regions
        /// to be moved.
        /// </summary>
        /// <param name="regions">The regions to be moved.</param>
        public void Populate(List<Region> regions)
        {
            Regions = regions;            
        }


        /// <summary>
        /// The command that gets fired when <see cref="Foundation.Constants.PopupButtons.OK"/> 
        /// is clicked on a dialog.
        /// </summary>
        public ICommand MoveRegionCommand { get; set; }

        /// <summary>
        /// The list of regions to be moved.
        /// </summary>
        public List<Region> Regions
        {
            get { return _regions; }
            set
            {
                if (_regions != value)
                {
                    _regions = value;
                    OnPropertyChanged("Regions");
                    // The current parent comes from the first region only.
                    // RegionActions.MoveRegionExecute opens this view only when every target
                    // shares one parent key. An empty or null list, or a first region with no
                    // parent, falls back to the null-parent title.
                    if (_regions != null && _regions.Count > 0 && _regions[0].ParentRegion != null)
                    {
                        CurrentParentRegion = _regions[0].ParentRegion.ToString();

                       if (!AllowNullNewParentRegion)
                       {
                            NewParentRegion = _regions?.FirstOrDefault(r => r.IsTopLevelComplianceRegion);
                            OnPropertyChanged("NewParentRegion");
                        }
                    }
                    else
                        CurrentParentRegion = RegionMoveView.NullParentTitle;
                }
            }
        }

        /// <summary>
        /// Parent Region title.
        /// </summary>
        public string CurrentParentRegion
        {
            get { return _currentParentRegion; }
            set
            {
                if(_currentParentRegion != value)
                {
                    _currentParentRegion = value;
                    OnPropertyChanged("CurrentParentRegion");
                }
            }
        }

        /// <summary>
        /// The new parent region.
        /// </summary>
        public Region NewParentRegion
        {
            get { return _newParentRegion; }
            set
            {
                if (_newParentRegion != value)
                {
                    _newParentRegion = value;
                    OnPropertyChanged("NewParentRegion");
                    // The backing field is written directly, so RegionLookupText raises no change
                    // notification here. A null selection leaves the previous lookup text in
                    // place.
                    if (_newParentRegion != null)
                        _regionLookupText = _newParentRegion.ToString();
                }
            }
        }

        /// <summary>
        /// The list of regions that are targeted for moving.
        /// </summary>
        public List<Region> TargetedRegions
        {
            get { return _targetedRegions; }
            set
            {
                // This setter has no equality check, so assigning the same list still raises the
                // change notification.
                _targetedRegions = value;
                OnPropertyChanged("TargetedRegions");
            }
        }
        
        /// <summary>
        /// The Region Lookup or Search Text.
        /// </summary>
        public string RegionLookupText
        {
            get { return _regionLookupText; }
            set
            {
                if(_regionLookupText != value)
                {
                    _regionLookupText = value;
                    OnPropertyChanged("RegionLookupText");
                }
            }
        }

        /// <summary>
        /// Gets whether or not the New Parent Region can be null.
        /// </summary>
        public bool AllowNullNewParentRegion
        {
            get
            {
                // If user does not have compliance permissions, they can set the Parent Region to be Null.
                return !UserPermissions.HasCompliance;
            }
        }

        /// <summary>
        /// Validates the <see cref="RegionMoveViewModel"/> class.
        /// </summary>
        /// <returns>A validation result.</returns>
        public override ValidationResult Validate()
        {
            // This check must come first because both rules below read Regions.
            if (Regions == null)
                return new ValidationResult(false, "Not Initialized");

            //Check if NewParentRegion is Null.
            if (NewParentRegion != null)
            {
                // Ensure operator does not select the region that is already the parent.
                if (Regions.Any(r => r.ParentRegionEntityKey == NewParentRegion.EntityKey))
                    return new ValidationResult(false, RegionMoveView.ParentIsSameRegionError);

                // Ensure operator does not select a region being moved as the Parent Region.
                if (Regions.Any(r => r.EntityKey == NewParentRegion.EntityKey))
                    return new ValidationResult(false, RegionMoveView.ParentIsChildRegionError);
            }
            else
            {
                // NewParentRegion can only be NULL if the user does not have compliance permissions.
                if (!AllowNullNewParentRegion)
                    return new ValidationResult(false, RegionMoveView.NewParentCannotBeNullError);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Initializes commands for this view model.
        /// </summary>
        private void InitializeCommands()
        {
            MoveRegionCommand = new DelegateCommandEx(MoveRegionExecute, MoveRegionCanExecute, _logger);
        }
    
        /// <summary>
        /// Determines if the move region command can execute.
        /// </summary>
        /// <param name="dialog">The associated dialog.</param>
        /// <returns>True if the command can execute; false otherwise.</returns>
        private bool MoveRegionCanExecute(object dialog)
        {
            // While a move is running the command stays disabled, which blocks a second
            // submission.
            return IsValid && !_isProcessing;
        }

        /// <summary>
        /// Handles execution of the move region command.
        /// </summary>
        /// <param name="dialog">The dialog that is closing.</param>
        private void MoveRegionExecute(object dialog)
        {
            // The flag also makes CanClose refuse to close the dialog until the update returns.
            _isProcessing = true;

            // Keeping track of the Original Parent-Region for each Region, incase there is a Rollback required.
            Dictionary<Region, Region> originalParentRegions = new Dictionary<Region, Region>();

            // Each original parent is stored before it is overwritten, because the regions are
            // changed in place before Update. Without this the failure branch could not restore
            // them.
            foreach (var region in Regions)
            {
                originalParentRegions[region] = region.ParentRegion;                
                region.ParentRegion = NewParentRegion;
            }

            // Update Region and its Children.
            var updateSuccessful = _regionDataService.Update(Regions);

            // If the update was successful, check if we are moving a Child Region out of its current Region Context.
            if (updateSuccessful)
            {
                // This branch runs only when the current region context becomes the new parent.
                // The context is then moved down to a leaf region.
                if (NewParentRegion != null && NewParentRegion.EntityKey == SingleRegionContext.Current.RegionEntityKey)
                {
                    // Re-calculate the "Root" Parent-Region.
                    var newCurrentRegion = Regions.First();
                    // This loop takes the first child at each level until it reaches a region that
                    // is not a parent. First() throws if a parent region has no child keys.
                    while(newCurrentRegion.IsParentRegion)
                    {
                        // Traverse to Lowest Child.
                        newCurrentRegion = _regionDataService.RetrieveEntityByKey(newCurrentRegion.ChildRegionEntityKeys.First());
                    }

                    var newRegionContext = new SingleRegionContext()
                    {
                        BusinessUnitEntityKey = newCurrentRegion.BusinessUnitEntityKey,
                        RegionEntityKey = newCurrentRegion.EntityKey,
                    };

                    // The depot context is replaced by one built from null.
                    _container.Resolve<IRegionContextService>().ChangeRegionContext(newRegionContext, new DepotContext(null), false);

                    _userMessageService.ShowMessage(string.Format(ProjectResources.RegionContextChangedMessage, newCurrentRegion),
                                                        ProjectResources.RegionContextChangedCaption, null);
                }
            }
            else
            {
                // Undo Changes for the Parent-Region.
                Regions.ForEach(r => r.ParentRegion = originalParentRegions[r]);
            }

            // The flag is cleared before the close request because CanClose refuses while it is
            // set. The dialog closes after both success and failure.
            _isProcessing = false;
            FireRequestClose(dialog);
        }

        /// <summary>
        /// Handles determines if the close command can execute.
        /// </summary>
        /// <param name="dialog">The dialog that is subject to closing.</param>
        /// <returns>True if the command can execute; false otherwise.</returns>
        protected override bool CanClose(object dialog)
        {
            // Closing is blocked only while MoveRegionExecute is running.
            return !_isProcessing;
        }
    }
}
