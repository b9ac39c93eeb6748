using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Resolve = Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.RestrictedStopPropertyDescriptorList;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides the define of the RestrictedStop entity properties for use with the Resource Event plug-in.<br/>
    /// The descriptors are used for configuring the Resource Event plug-in.
    /// </summary>
	public class RestrictedStopPropertyDescriptorList : EntityPropertyDescriptorList<RestrictedStop>
    {
        #region Constructors

        /// <summary>
        /// Generates a list of entity property descriptors associated with RestrictedStop entities.
        /// </summary>
		public RestrictedStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The non-serviceable stop descriptors and their save options are reused as they are.
            // Changes to that list also change what restricted stops show and save.
            var descriptors = container.Resolve<NonServiceableStopPropertyDescriptorList>();

			Initialize(descriptors, descriptors.SavePropertyOptions, false, true);
        }
        #endregion Constructors
    }
}
