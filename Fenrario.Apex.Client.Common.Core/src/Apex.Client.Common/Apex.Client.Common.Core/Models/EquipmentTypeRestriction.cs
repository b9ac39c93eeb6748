namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "EquipmentTypeRestriction", Namespace = "http://dispatch.example/apex/DataContracts/")]
    public class EquipmentTypeRestriction : DataTransferObject, IComparable
    {
        [System.Runtime.Serialization.OptionalField]
        private string AllowDisallow_RuleField;

        [System.Runtime.Serialization.OptionalField]
        private long[] EquipmentTypeEntityKeysField;

        [System.Runtime.Serialization.DataMember]
        public string AllowDisallow_Rule
        {
            get
            {
                return this.AllowDisallow_RuleField;
            }
            set
            {
                this.AllowDisallow_RuleField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public long[] EquipmentTypeEntityKeys
        {
            get
            {
                return this.EquipmentTypeEntityKeysField;
            }
            set
            {
                this.EquipmentTypeEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public AllowDisallow Rule
        {
            get
            {
                AllowDisallow result;
                System.Enum.TryParse<AllowDisallow>(this.AllowDisallow_Rule, out result);
                return result;
            }
            set
            {
                this.AllowDisallow_Rule = value.ToString();
            }
        }

        public string DisplayRule
        {
            get
            {
                if ((EquipmentTypeEntityKeys.Length == 0) && (Rule == AllowDisallow.Disallowed))
                {
                    return ProjectResources.AllAllowed;
                }

                if ((EquipmentTypeEntityKeys.Length == 0) && (Rule == AllowDisallow.Allowed))
                {
                    return string.Empty;
                }
                if (Rule == AllowDisallow.Allowed)
                {
                    return ProjectResources.Allowed;
                }
                return ProjectResources.Disallowed;
            }
        }

        private List<EquipmentType> _equipmentTypes;
        public List<EquipmentType> EquipmentTypes
        {
            get
            {
                if (_equipmentTypes == null)
                {
                    _equipmentTypes = new List<EquipmentType>();
                    foreach (long equipmentTypeEntityKey in EquipmentTypeEntityKeys)
                    {
                        var equipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>(equipmentTypeEntityKey, false, false);
                        if (equipmentType != null)
                        {
                            _equipmentTypes.Add(equipmentType);
                        }
                    }
                }

                return _equipmentTypes;
            }
        }

        public EquipmentTypeRestriction()
        {
        }

        public EquipmentTypeRestriction(EquipmentTypeRestriction source)
        {
            this.Rule = source.Rule;
            this.EquipmentTypeEntityKeys = new long[source.EquipmentTypeEntityKeys.Length];
            Array.Copy(source.EquipmentTypeEntityKeys, this.EquipmentTypeEntityKeys, source.EquipmentTypeEntityKeys.Length);
        }

        public override string ToString()
        {
            if ((EquipmentTypeEntityKeys.Length == 0) && (Rule == AllowDisallow.Disallowed))
            {
                return ProjectResources.AllAllowed;
            }

            if ((EquipmentTypeEntityKeys.Length == 0) && (Rule == AllowDisallow.Allowed))
            {
                return string.Empty;
            }

            return this.CreateDisplayString();
        }

        private string CreateDisplayString()
        {
            var retVal = new StringBuilder();
            switch (Rule)
            {
                case AllowDisallow.Disallowed:
                    {
                        retVal.Append(ProjectResources.Disallowed);
                        break;
                    }
                case AllowDisallow.Allowed:
                    {
                        retVal.Append(ProjectResources.Allowed);
                        break;
                    }
            }

            foreach (long equipmentTypeEntityKey in EquipmentTypeEntityKeys)
            {
                var equipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>(equipmentTypeEntityKey, false, false);
                if (equipmentType != null)
                {
                    retVal.AppendFormat(" {0}{1}", equipmentType.ToString(), ProjectResources.OrderClassRestrictionsSeparator);
                }
            }

            if (retVal.Length > 0)
            {
                retVal.Remove(retVal.Length - 1, 1);
            }

            return retVal.ToString();

        }

        public int CompareTo(object obj)
        {
            EquipmentTypeRestriction rest2 = obj as EquipmentTypeRestriction;
            if (rest2 != null)
            {
                return this.ToString().CompareTo(rest2.ToString());
            }
            throw new ArgumentException("Object is not an EquipmentTypeRestriction");
        }
    }
}
