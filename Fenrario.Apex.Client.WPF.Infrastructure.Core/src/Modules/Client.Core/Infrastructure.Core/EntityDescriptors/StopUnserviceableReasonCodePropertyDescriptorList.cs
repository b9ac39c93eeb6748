/*
 * Supplies the property descriptors and save options for StopUnserviceableReasonCode entities by
 * handing the base class two descriptors, from CreateIdentifierPropertyDescriptor and
 * CreateDescriptionPropertyDescriptor, plus an options object with every property enabled.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StopUnserviceableReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<StopUnserviceableReasonCode>
    {
        #region field members

        /// <summary>
        /// Field initializers run before the base constructor, so this list is already filled when
        /// the constructor body passes it to Initialize; the factory calls used here must be
        /// static, since an initializer cannot call instance members.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        #endregion // field members

        #region constructors

        public StopUnserviceableReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The options come from the property getter below, which builds a new instance each
            // time it is read.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        #endregion // constructors

        #region private methods

        /// <summary>
        /// Despite the field-style name, this is a property, and nothing caches its result: each
        /// read creates a StopUnserviceableReasonCodePropertyOptions with all properties enabled.
        /// </summary>
        private StopUnserviceableReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new StopUnserviceableReasonCodePropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        #endregion // private methods

    }
}
