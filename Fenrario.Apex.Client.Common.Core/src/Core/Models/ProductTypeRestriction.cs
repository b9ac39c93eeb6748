namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    
    
    /// <summary>
    /// Product Type Restriction information.
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductTypeRestriction", Namespace="http://vendor.example/apex/DataContracts/")]
    public class ProductTypeRestriction : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllowDisallow_RuleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] ProductTypeEntityKeysField;

        private List<ProductType> _productTypes;

        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] ProductTypeEntityKeys
        {
            get
            {
                return this.ProductTypeEntityKeysField;
            }
            set
            {
                this.ProductTypeEntityKeysField = value;
            }
        }

        public ProductTypeRestriction()
        {
        }

        public ProductTypeRestriction(ProductTypeRestriction restriction)
        {
            this.Rule = restriction.Rule;
            ProductTypeEntityKeys = new long[restriction.ProductTypeEntityKeys.Length];
            Array.Copy(restriction.ProductTypeEntityKeys, ProductTypeEntityKeys,
                       restriction.ProductTypeEntityKeys.Length);
        }

        public string DisplayRule
        {
            get
            {
                if (ProductTypeEntityKeys.Length == 0 && Rule == AllowDisallow.Disallowed)
                {
                    return ProjectResources.AllAllowed;
                }
                if (ProductTypeEntityKeys.Length == 0 && Rule == AllowDisallow.Allowed)
                {
                    return string.Empty;
                }
                return Rule == AllowDisallow.Allowed ? ProjectResources.Allowed : ProjectResources.Disallowed;
            }
        }

        public List<ProductType> ProductTypes
        {
            get
            {
                if (_productTypes == null)
                {
                    _productTypes = new List<ProductType>();
                    foreach (long key in ProductTypeEntityKeys)
                    {
                        ProductType productType = EntityLookupTool.LookupEntityByKey<ProductType>(key, false, false);
                        if (productType != null)
                        {
                            _productTypes.Add(productType);
                        }
                    }
                }

                return _productTypes;
            }
        }

        public override string ToString()
        {
            if (ProductTypeEntityKeys.Length == 0 && Rule == AllowDisallow.Disallowed)
            {
                return ProjectResources.AllAllowed;
            }
            return ProductTypeEntityKeys.Length == 0 && Rule == AllowDisallow.Allowed ? string.Empty : CreateDisplayString();
        }

        private string CreateDisplayString()
        {
            var serviceTimeOverrideString = new StringBuilder();

            switch (Rule)
            {
                case AllowDisallow.Disallowed:
                    serviceTimeOverrideString.Append(ProjectResources.Disallowed);
                    break;

                case AllowDisallow.Allowed:
                    serviceTimeOverrideString.Append(ProjectResources.Allowed);
                    break;
            }

            foreach (var productTypeEntityKey in ProductTypeEntityKeys)
            {
                var productType = EntityLookupTool.LookupEntityByKey<ProductType>(productTypeEntityKey, false, false);
                if (productType != null)
                {
                    serviceTimeOverrideString.AppendFormat(" {0}{1}", productType.ToString(), ProjectResources.OrderClassRestrictionsSeparator);
                }
            }

            if (serviceTimeOverrideString.Length > 0)
            {
                serviceTimeOverrideString.Remove(serviceTimeOverrideString.Length - 1, 1);
            }

            return serviceTimeOverrideString.ToString();
        }

        public int CompareTo(object obj)
        {
            ProductTypeRestriction p = obj as ProductTypeRestriction;
            if (p != null)
                return this.ToString().CompareTo(p.ToString());
            throw new ArgumentException("Object is not an ProductTypeRestriction");
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AllowDisallow Rule
        {
            get
            {
                AllowDisallow result;
                Enum.TryParse(this.AllowDisallow_Rule, out result);
                return result;
            }
            set
            {
                this.AllowDisallow_Rule = value.ToString();
            }
        }
    }
}
