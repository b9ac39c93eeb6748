using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A stop that acts as a wrapper of the original stop that is rendered using an icon
    /// used to distinguish the original stop that has been diverted
    /// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DiversionStop", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DiversionStop : Stop, IEntityTypeAttributesAware, IMappablePoint, IMappable
	{
        public override string ToString()
        {
            return EntityTypeAttributes.TitleSingular;
        }

        /// <summary>
        /// Creates a new DiversionStop from a stop contained within the specified item
        /// </summary>
        /// <param name="item">An stop container that performs (P)ickups / (D)eliveries.</param>
        public DiversionStop(Route item)
        {
            Coordinate = item.OriginDepot != null ? item.OriginDepot.Coordinate : new Coordinate();

            Route = item;
            EntityKey = -3L; // this is a hack.
        }

        /// <summary>
        /// The type attributes of the entity.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitleSingular = ProjectResources.DiversionStopTitleSingular,
            IconImageSmall = ProjectResources.DiversionStopIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };
    }
}
