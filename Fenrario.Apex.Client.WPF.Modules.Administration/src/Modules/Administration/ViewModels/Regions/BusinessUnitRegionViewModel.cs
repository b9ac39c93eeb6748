/*
 * Combines a business unit view model and a region view model into one editable pair. The
 * constructor resolves both children from the Unity container, registers them as children, and
 * listens to the business unit's property changes so that alias, line-item and speed-unit settings
 * are pushed into the region. Populate and PrepareItem hand each half of a BusinessUnitRegion to
 * the matching child and then clear HasUnsavedChanges. Validate checks both children before
 * falling back to the base validation, and the business unit's results take precedence over the
 * region's.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    #region Imports

    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Controls;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Base.Measurement;
    using Resources;

    #endregion

    /// <summary>
    /// Business Unit Region view model.
    /// </summary>
    public class BusinessUnitRegionViewModel : EntityViewModel<BusinessUnitRegion>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessUnitRegionViewModel"/> class.
        /// </summary>
        /// <param name="container"></param>
        public BusinessUnitRegionViewModel(IUnityContainer container)
        {
            BusinessUnitViewModel = container.Resolve<BusinessUnitViewModel>();
            BusinessUnitViewModel.PropertyChanged += BusinessUnitViewModel_PropertyChanged;
            AddChild(BusinessUnitViewModel);
            RegionViewModel = container.Resolve<RegionViewModel>();
            AddChild(RegionViewModel);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Business Unit View model main.
        /// </summary>
        public BusinessUnitViewModel BusinessUnitViewModel { get; set; }

        /// <summary>
        /// Region View model main.
        /// </summary>
        public RegionViewModel RegionViewModel { get; set; }
        /// <summary>
        /// Gets whole Business Unit Identifier and Description.
        /// </summary>
        public string BusinessUnitIDDescription
        {
            get
            {
                // The resource format receives the identifier as its first argument and the
                // description as its second; RegionIDDescription below builds its caption the same
                // way.
                return String.Format(ProjectResources.CurrentBusinessUnitTabCaptionFormat, BusinessUnitViewModel.Identifier, BusinessUnitViewModel.Description);
            }
        }

        /// <summary>
        /// Gets whole Region Identifier and Description.
        /// </summary>
        public string RegionIDDescription
        {
            get
            {
                return String.Format(ProjectResources.CurrentRegionTabCaptionFormat, RegionViewModel.Identifier, RegionViewModel.Description);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Event to process BusinessUnitViewModel property changes
        /// </summary>
        private void BusinessUnitViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared as literal strings, so renaming a business unit property
            // silently stops that value from being forwarded to the region.
            if (e.PropertyName == "Size1Alias")
            {
                RegionViewModel.Size1Alias = BusinessUnitViewModel.Size1Alias;
            }
            else if (e.PropertyName == "Size2Alias")
            {
                RegionViewModel.Size2Alias = BusinessUnitViewModel.Size2Alias;
            }
            else if (e.PropertyName == "Size3Alias")
            {
                RegionViewModel.Size3Alias = BusinessUnitViewModel.Size3Alias;
            }
            else if (e.PropertyName == "UseLineItems")
            {
                RegionViewModel.AllowLineItems = BusinessUnitViewModel.UseLineItems;
            }
            else if(e.PropertyName == "MeasurementOptions")
            {
                // The raw speed unit is copied first and the display caption is then computed from
                // that copied value, so the two region values stay consistent.
                RegionViewModel.NewSpeedUnit = BusinessUnitViewModel.MeasurementOptions.SpeedUnit;
                RegionViewModel.SpeedUnitToDisplay = GetSpeedUnitToDisplay(RegionViewModel.NewSpeedUnit);
            }
        }

        /// <summary>
        /// Populates the view model fields from specified <see cref="BusinessUnitRegion"/> instance .
        /// </summary>
        /// <param name="item"></param>
        /// <param name="editState"></param>
        /// <param name="existingEntities"></param>
        public override void Populate(BusinessUnitRegion item, EntityEditState editState, Collection<BusinessUnitRegion> existingEntities)
        {
            // existingEntities is not passed on: the base receives null, and each child receives
            // an empty collection.
            base.Populate(item, editState, null);

            BusinessUnitViewModel.Populate(item.BusinessUnit, editState, new Collection<BusinessUnit>());
            RegionViewModel.Populate(item.Region, editState, new Collection<Region>());
            // Cleared last so that the freshly loaded pair starts out unchanged, whatever the
            // child Populate calls have set.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Converts view model to <see cref="BusinessUnitRegion"/> instance.
        /// </summary>
        /// <param name="item"></param>
        public override void PrepareItem(ref BusinessUnitRegion item)
        {
            base.PrepareItem(ref item);

            // New instances are built for each half, so any BusinessUnit or Region already on the
            // item is replaced rather than updated.
            var businessUnit = new BusinessUnit();
            BusinessUnitViewModel.PrepareItem(ref businessUnit);
            item.BusinessUnit = businessUnit;

            var region = new Region();
            RegionViewModel.PrepareItem(ref region);
            item.Region = region;

            // Only the composite's own flag is cleared here. The editor's save reads the
            // children's HasUnsavedChanges before it calls this method.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates view model fields.
        /// </summary>
        public override ValidationResult Validate()
        {
            // Both children are validated up front, so the region's validation runs even when the
            // business unit turns out to be invalid.
            var resultBusinessUnitVM = BusinessUnitViewModel.Validate();
            var resultRegionVM = RegionViewModel.Validate();

            if (!resultBusinessUnitVM.IsValid)
            {
                return resultBusinessUnitVM;
            }

            if (!resultRegionVM.IsValid)
            {
                return resultRegionVM;
            }

            // A valid result that still carries ErrorContent is returned. For the business unit
            // this happens only when it has unsaved changes; for the region the check below
            // applies regardless of its changes.
            if (BusinessUnitViewModel.HasUnsavedChanges && resultBusinessUnitVM.IsValid && 
                resultBusinessUnitVM.ErrorContent != null)
            {
                return resultBusinessUnitVM;
            }

            if (resultRegionVM.IsValid && resultRegionVM.ErrorContent != null)
            {
                return resultRegionVM;
            }

            // Reached only when neither child returned an invalid result or a valid result with
            // error content.
            return base.Validate();
        }        

        /// <summary>
        /// Gets speed unit to display.
        /// </summary>
        /// <param name="SpeedUnit"></param>
        /// <returns></returns>
        public string GetSpeedUnitToDisplay(SpeedUnit SpeedUnit)
        {
            // Any unit other than KilometersPerHour falls back to the miles caption. For example,
            // KilometersPerHour puts the kilometers caption into the speed measurement format.
            var Unit = SpeedUnit == SpeedUnit.KilometersPerHour ? Infrastructure.Core.Resources.ProjectResources.KilometersCaption : Infrastructure.Core.Resources.ProjectResources.MilesCaption;
            return string.Format(Infrastructure.Core.Resources.ProjectResources.SpeedMeasurementCaption, Unit);
        }
        #endregion
    }
}
