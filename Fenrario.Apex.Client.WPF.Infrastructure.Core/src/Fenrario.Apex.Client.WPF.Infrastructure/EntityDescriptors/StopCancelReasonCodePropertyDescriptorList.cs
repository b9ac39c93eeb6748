/*
 * Describes a stop cancel reason code by its identifier and its description only, both built by
 * static base helpers inside a field initializer. The constructor passes that list, together with
 * a new options object that has all properties enabled, to the base Initialize once.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Resolve = Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.StopCancelReasonCodePropertyDescriptorList;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides the define of the StopCancelReasonCode entity properties.<br/>
    /// The descriptors are used for configuring the Resource Event plug-in.
    /// </summary>
    public class StopCancelReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<StopCancelReasonCode>
    {
        #region Fields

        /// <summary>
        /// Readonly here, so the field cannot be pointed at another list after construction, though
        /// the list itself can still be changed.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
			// [id, Id, OriginalKey]
			CreateIdentifierPropertyDescriptor(),
		
			// [description, Description, Description]
			CreateDescriptionPropertyDescriptor(),
        };
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Unlike the service-pattern level list, this passes true as the third Initialize
        /// argument.
        /// </summary>
        public StopCancelReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// A fresh options object is built and fully enabled each time this is read.
        /// </summary>
        private StopCancelReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new StopCancelReasonCodePropertyOptions();
                options.EnableAllProperties();

                return options;
            }
        }
        #endregion Constructors
    }
}
