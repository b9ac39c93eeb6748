/*
 * Holds the current depot as a key, an id and a description that can be serialized, rather than as
 * the entity itself; Current resolves the shared instance from the service locator. Reading Depot
 * rebuilds the entity from the key. Writing it copies the three values back out.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
	[DataContract]
	public class DepotContext
	{
		public DepotContext(Depot depot)
		{
			Depot = depot;
		}

		public static DepotContext Current
		{
			get { return ServiceLocator.Current.GetInstance<DepotContext>(); }
		}

		public Depot Depot
		{
			get 
			{
				// With no key the result is null, even when an id and description are stored.
				if (!DepotEntityKey.HasValue)
				{
					return null;
				}

				Depot defaultDepot = Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Depot>(DepotEntityKey, false, false);
				// When the lookup finds nothing, a placeholder carrying only the stored id and
				// description is returned, with no entity key set on it.
				if (defaultDepot == null)
				{
					defaultDepot = new Depot();
					defaultDepot.Identifier = DepotId;
					defaultDepot.Description = DepotDescription;
				}
				return defaultDepot;
			}
			set
			{
				// Null clears all three values, so the getter then returns null.
				if (value == null)
				{
					DepotEntityKey = null;
					DepotId = null;
					DepotDescription = null;
				}
				else
				{
					DepotEntityKey = value.EntityKey;
					DepotId = value.Identifier;
					DepotDescription = value.Description;
				}
			}
		}

		[DataMember]
		public long? DepotEntityKey { get; set; }

		[DataMember]
		public string DepotId { get; set; }

		[DataMember]
		public string DepotDescription { get; set; }

		public SimpleExpressionBase GetDepotContextServerFilterExpression(Common.Core.Interfaces.IDepotContextAwareEntity entity)
		{
			// No key means no filter, and the caller gets null.
			if (DepotEntityKey.HasValue)
			{
				return entity.GetDepotContextServerFilterExpression(DepotEntityKey.Value);
			}

			return null;
		}	
	}
}
