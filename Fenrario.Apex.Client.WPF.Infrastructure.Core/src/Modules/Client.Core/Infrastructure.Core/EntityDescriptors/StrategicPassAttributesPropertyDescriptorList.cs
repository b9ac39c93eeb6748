/*
 * Registers StrategicPassAttributes with an empty descriptor list and no save options. The
 * StrategicPass and StrategicPassTemplate lists resolve this class from the container and copy its
 * descriptors under the "StrategicAttributes." prefix.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class StrategicPassAttributesPropertyDescriptorList : EntityPropertyDescriptorList<StrategicPassAttributes>
    {
        #region constructors

        public StrategicPassAttributesPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Assigned before Initialize, so a non-null list is passed in and exposed through the
            // property below.
            DefaultPropertyDescriptors = new List<EntityPropertyDescriptor>();

            // Unlike the other lists here, this one passes null options and false for the first
            // flag.
            Initialize(DefaultPropertyDescriptors, null, false, true);
        }

        #endregion // constructors

        #region Properties

        /// <summary>
        /// The private setter means only this class, in practice its constructor, can replace the
        /// list.
        /// </summary>
        public List<EntityPropertyDescriptor> DefaultPropertyDescriptors { get; private set; }

        #endregion //Properties
    }
}
