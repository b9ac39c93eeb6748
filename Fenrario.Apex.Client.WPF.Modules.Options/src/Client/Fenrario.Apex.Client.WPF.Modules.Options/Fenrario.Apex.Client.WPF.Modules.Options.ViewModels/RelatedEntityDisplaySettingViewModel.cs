/*
 * Holds one related entity type's display choice as two flags, DisplayID and DisplayDescription,
 * and converts between them and a RelatedEntityDisplayType. The flag setters keep at least one
 * flag on by turning the other on when one is cleared. Each change is also reported to the parent
 * options view model so its "all" checkboxes stay current. Instances sort by RelatedEntityName
 * through CompareTo.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    #region

    using System;
    using System.Windows;

    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    using Resources;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

    #endregion

    public class RelatedEntityDisplaySettingViewModel : EditableViewModel, IComparable<RelatedEntityDisplaySettingViewModel>
    {
        private string _relatedEntityType;

        private string _relatedEntityName;

        private bool _displayDescription;

        private bool _displayID;

        /// <summary>
        /// Required, because both flag setters call UpdateFromChildren on it.
        /// </summary>
        private RelatedEntityDisplayOptionsViewModel _optionsViewModel;

        public RelatedEntityDisplaySettingViewModel(RelatedEntityDisplayOptionsViewModel optionsVM)
        {
            _optionsViewModel = optionsVM;            
        }

        /// <summary>
        /// DisplayID is set before DisplayDescription, and on a new instance both flags start
        /// false. So for DescriptionOnly, setting DisplayID to false changes nothing, and for
        /// IdentifierOnly, setting DisplayDescription to false changes nothing, leaving exactly the
        /// requested pair. Any other DisplayType leaves both flags as they were.
        /// </summary>
        public void Populate(RelatedEntityDisplaySetting setting)
        {
            this.RelatedEntityName = setting.RelatedEntityName;
            this.RelatedEntityType = setting.EntityType;
            switch (setting.DisplayType)            
            {
                case RelatedEntityDisplayType.DescriptionOnly:                    
                    this.DisplayID = false;
                    this.DisplayDescription = true;
                    break;

                case RelatedEntityDisplayType.IdentifierOnly:                    
                    this.DisplayID = true;
                    this.DisplayDescription = false;
                    break;

                case RelatedEntityDisplayType.IdentifierAndDescription:                    
                    this.DisplayID = true;
                    this.DisplayDescription = true;
                    break;
            }
        }

        /// <summary>
        /// Both flags on maps to IdentifierAndDescription, then ID alone, then description alone.
        /// If both are off, the passed setting keeps its DisplayType. Entity type and name are
        /// copied in every case.
        /// </summary>
        public void PrepareItem(ref RelatedEntityDisplaySetting setting)
        {
            if (this.DisplayDescription && this.DisplayID)
            {
                setting.DisplayType = RelatedEntityDisplayType.IdentifierAndDescription;
            }
            else if (this.DisplayID)
            {
                setting.DisplayType = RelatedEntityDisplayType.IdentifierOnly;
            }
            else if (this.DisplayDescription)
            {
                setting.DisplayType = RelatedEntityDisplayType.DescriptionOnly;
            }
            setting.EntityType = this.RelatedEntityType;
            setting.RelatedEntityName = this.RelatedEntityName;
        }

        public string RelatedEntityType
        {
            get
            {
                return _relatedEntityType;
            }
            set
            {
                if (_relatedEntityType != value)
                {
                    _relatedEntityType = value;
                    OnPropertyChanged("RelatedEntityType");
                }
            }
        }        

        public string RelatedEntityName
        {
            get
            {
                return _relatedEntityName;
            }
            set
            {
                if (_relatedEntityName != value)
                {
                    _relatedEntityName = value;
                    OnPropertyChanged("RelatedEntityName");                    
                }
            }
        }

        public bool DisplayDescription
        {
            get
            {
                return _displayDescription;
            }
            set
            {
                if (_displayDescription != value)
                {
                    _displayDescription = value;
                    OnPropertyChanged("DisplayDescription");

                    // Clearing the description turns the ID on, so an entity is never left showing
                    // neither. For example, unticking description on a DescriptionOnly row makes
                    // it IdentifierOnly.
                    if (!_displayDescription)
                    {
                        this.DisplayID = true;
                    }
                    _optionsViewModel.UpdateFromChildren();
                }
            }
        }

        public bool DisplayID
        {
            get
            {
                return _displayID;
            }
            set
            {
                if (_displayID != value)
                {
                    _displayID = value;
                    OnPropertyChanged("DisplayID");

                    // Mirrors the description rule: clearing the ID turns the description on. The
                    // nested setter does not clear anything itself, so the two setters stop after
                    // one level.
                    if (!_displayID)
                    {
                        this.DisplayDescription = true;
                    }
                    _optionsViewModel.UpdateFromChildren();
                }
            }
        }


        /// <summary>
        /// Uses string.CompareTo, which compares the names with the current culture's rules.
        /// </summary>
        public int CompareTo(RelatedEntityDisplaySettingViewModel other)
        {
            return this.RelatedEntityName.CompareTo(other.RelatedEntityName);
        }
        
    }
}
