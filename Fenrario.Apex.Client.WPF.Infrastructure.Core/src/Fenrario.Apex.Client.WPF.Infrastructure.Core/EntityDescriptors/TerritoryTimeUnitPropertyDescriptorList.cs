/*
 * Generic descriptor list for territory time-unit entities, with the type parameter limited to
 * TerritoryTimeUnit and its subclasses. Its constructor only forwards to the base and calls no
 * Initialize, so each subclass, such as the week list, must build and initialize its own
 * descriptors.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class TerritoryTimeUnitPropertyDescriptorList<TTerritoryTimeUnitType> : EntityPropertyDescriptorList<TTerritoryTimeUnitType>
                                                                                    where TTerritoryTimeUnitType : TerritoryTimeUnit
    {
        public TerritoryTimeUnitPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        { }
    }
}
