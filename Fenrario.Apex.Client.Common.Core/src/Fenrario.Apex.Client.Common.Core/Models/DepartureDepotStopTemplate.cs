using System.Drawing;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a departure depot stop as part of a route template.
    /// </summary>
    /// <remarks>Added 18-May-2016</remarks>
    public class DepartureDepotStopTemplate : MidRouteDepotStopTemplate
    {
        /// <summary>
        /// Creates a departure depot on the route template.
        /// </summary>
        /// <param name="item">The route.</param>
        public DepartureDepotStopTemplate( RouteTemplate item )
            : base()
        {
            // The origin depot and load action are read once, here; if the template's origin is
            // reassigned later, this stop keeps the old values.
            Depot = item.OriginDepot;
            LoadAction = item.OriginLoadAction;
            AlwaysCreate = true;
            RouteTemplate = item;

            //Departure Depots are not actually persisted, so just supply values that won't potentially conflict with other values.
            EntityKey = -1;
        }

        /// <summary>
        /// Entity
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Without a depot, this falls back to the type's singular title.
            if (Depot != null)
            {
                return string.Format(ProjectResources.DepartureDepotDescriptorFormat, Depot);
            }

            return EntityTypeAttributes.TitleSingular;
        }

        public override bool Equals(object obj)
        {
            var test = obj as DepartureDepotStopTemplate;
            // Equality depends only on the owning route template, so two departure stops of the
            // same template are equal whatever their depot or key.
            if (test == null || !test.RouteTemplate.Equals(RouteTemplate))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets the entity type attributes associated with this type.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.DepartureDepotTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.DepartureDepotTemplateEntityTitleSingular,
            IconImageSmall = ProjectResources.DepartureDepotIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        /// <summary>
        /// Gets the image associated with this entity type.
        /// </summary>
        public override Bitmap SmallImageIcon
        {
            // This returns the static, type-level icon, so every instance shares the same bitmap.
            get { return EntityTypeAttributes.IconImageSmall; }
        }
    }
}
