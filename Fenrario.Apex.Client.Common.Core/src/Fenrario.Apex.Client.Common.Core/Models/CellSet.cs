#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CellSet", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CellSet : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private long[] CellEntityKeysField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        private ObservableCollection<Cell> _cells;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] CellEntityKeys {
            get {
                return this.CellEntityKeysField;
            }
            set {
                this.CellEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        /// <summary>
        /// Returns a description of this CellSet.
        /// </summary>
        /// <returns>A description of this instance of CellSet.</returns>
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }

        public ObservableCollection<Cell> Cells
        {
            get
            {
                if (_cells == null)
                {
                    _cells = new ObservableCollection<Cell>();
                }

                _cells.Clear();

                foreach (var cellKey in CellEntityKeys ?? new long[0])
                {
                    var cellDelegation =
                        Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Cell>(cellKey, false, false);
                    if (cellDelegation != null)
                    {
                        _cells.Add(cellDelegation);
                    }
                }
                return _cells;
            }
        }

        public EntityComparableList<Cell> CellsCollection 
        {
            get
            {
                var list = new List<Cell>();
                foreach (var item in Cells)
                {
                    if (!(list.Contains(item)))
                    {
                        list.Add(item);
                    }
                }
                return new EntityComparableList<Cell>() { Items = list };
            }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CellSetEntityTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CellSetEntityTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CellSetIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasImportPermission = false,
            HasRelatedEntityDisplaySettings = false
        };

        public static Validation.IdentifierValidationRule IdentifierValidator = new Validation.IdentifierValidationRule();

        public static Validation.DescriptionValidationRule DescriptionValidator = new Validation.DescriptionValidationRule();
    }
}

#pragma warning restore 1591
