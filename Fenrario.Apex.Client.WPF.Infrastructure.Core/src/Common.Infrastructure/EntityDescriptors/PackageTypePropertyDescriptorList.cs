/*
 * Defines the package type columns: identifier, description and the equivalency factor, which is a
 * double. Like the other multi-region lists, its constructor hands the field-built list and a
 * freshly enabled save-options object to Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The list of descriptors for Package Type entity
    /// </summary>
    public class PackageTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<PackageType>
    {
        #region descriptors
        /// <summary>
        /// The equivalency factor entry is tied to a purchasable feature and takes its format
        /// expression from the validator on PackageType, so the column format and the validation
        /// share one expression. The identifier and description helpers must be static, since they
        /// run in a field initializer.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("equivalency_factor", "EquivalencyFactor", typeof(PackageType))
            {
                Title = ProjectResources.EquivalencyFactorTitle,
                Type = typeof(double),
                PurchasableFeature = PurchasableFeaturesEx.ArrangeUIEquiva,
                FormatExpression = PackageType.EquivalencyFactorValidator.Expression
            }
        };
        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of PackageTypePropertyDescriptorList
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public PackageTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Each read builds a new PackageTypePropertyOptions with all properties enabled.
        /// </summary>
        private PackageTypePropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new PackageTypePropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
