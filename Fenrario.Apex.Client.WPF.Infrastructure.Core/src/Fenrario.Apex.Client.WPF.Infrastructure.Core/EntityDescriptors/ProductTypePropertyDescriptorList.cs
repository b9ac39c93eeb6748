/*
 * Describes three ProductType columns, an identifier, a description and a color swatch, and passes
 * them with fresh options to the inherited Initialize with both flags true. Unlike the other lists
 * here, the base is VisibleInMultipleRegionsEntityPropertyDescriptorList.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ProductTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<ProductType>
    {
        #region Properties

        /// <summary>
        /// This is a field initializer, so the list is filled before the base constructor runs and
        /// is ready when the constructor calls Initialize. The two Create calls are static methods,
        /// since an instance field initializer cannot call instance members.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("color", "Color", typeof (ProductType))
            {
                AllowAutoFilter = false,
                DisplayDataTemplateType =  typeof(Interfaces.Controls.IColorSwatchRenderer), IsQueryable = false, AllowMassEdit = false,
                Title = ProjectResources.ColorTitle,
                Type = typeof (Color)
            }
        };

        private ProductTypePropertyOptions _savePropertyOptions => new ProductTypePropertyOptions().EnableAllProperties();
                
        #endregion //Properties

        public ProductTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }
    }
}
