/*
 * Describes transfer template set records with only identifier and description descriptors and
 * passes them, with all-enabled save options, to the base Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Derives from EntityPropertyDescriptorList directly rather than the multi-region variant, yet
    /// its base constructor still takes the container and region context.
    /// </summary>
    public class TransferTemplateSetPropertyDescriptorList : EntityPropertyDescriptorList<TransferTemplateSet>
    {
        #region Fields

        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            EntityPropertyDescriptorList<TransferTemplateSet>.CreateIdentifierPropertyDescriptor(),
            EntityPropertyDescriptorList<TransferTemplateSet>.CreateDescriptionPropertyDescriptor()
        };

        #endregion

        #region Properties

        /// <summary>
        /// Each read returns a new options object with EnableAllProperties already called.
        /// </summary>
        private TransferTemplateSetPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new TransferTemplateSetPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        #endregion

        #region Constructors
        public TransferTemplateSetPropertyDescriptorList(IUnityContainer container,
            SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }
        #endregion
    }
}
