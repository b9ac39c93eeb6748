using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class UnknownStopPropertyDescriptorList : EntityPropertyDescriptorList<UnknownStop>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownStopPropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public UnknownStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Reuses the descriptors and save options of the
            // NonServiceableStopPropertyDescriptorList resolved from the container, so unknown
            // stops get the same columns as non-serviceable ones.
            var descriptors = container.Resolve<NonServiceableStopPropertyDescriptorList>();
            Initialize(descriptors, descriptors.SavePropertyOptions);
        }
    }
}
