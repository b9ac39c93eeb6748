/*
 * Builds the text shown for equipment on a map. It lists the equipment identifiers, or the
 * equipment type identifiers when no equipment is listed, then the route's string form and its
 * last known position text, with each part separated by " - ".
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Spatial;
using System.Linq;
using System.Text;
using Coordinate = Fenrario.Base.Spatial.Coordinate;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    public class EquipmentLocation : IMappable
    {
        public override string ToString()
        {
            var builder = new StringBuilder();

            // Equipment takes precedence, and type identifiers are used only when the equipment
            // list is null or empty. Example: identifiers T1 and T2, a route rendering as R and
            // position text P give "T1, T2 - R - P".
            if (Equipment != null && Equipment.Any())
            {
                builder.Append(Equipment[0].Identifier);
                for (int i = 1; i < Equipment.Count; i++)
                {
                    builder.Append(", ");
                    builder.Append(Equipment[i].Identifier);
                }
                builder.Append(" - ");
            }
            else if (EquipmentTypes != null && EquipmentTypes.Any())
            {
                builder.Append(EquipmentTypes[0].Identifier);
                for (int i = 1; i < EquipmentTypes.Count; i++)
                {
                    builder.Append(", ");
                    builder.Append(EquipmentTypes[i].Identifier);
                }
                builder.Append(" - ");
            }

            builder.Append(Route);

            if (!string.IsNullOrEmpty(Route.LastKnownPositionText))
            {
                builder.Append(" - ");
                builder.Append(Route.LastKnownPositionText);
            }

            return builder.ToString();
        }

        public string MapDescription
        {
            get { return this.ToString(); }
            // Assignments are discarded, so the description always reflects the current
            // properties.
            set { }
        }

        public List<Equipment> Equipment { get; set; }
        public List<EquipmentType> EquipmentTypes { get; set; }
        public Coordinate Coordinate { get; set; }
        public Route Route { get; set; }
    }
}
