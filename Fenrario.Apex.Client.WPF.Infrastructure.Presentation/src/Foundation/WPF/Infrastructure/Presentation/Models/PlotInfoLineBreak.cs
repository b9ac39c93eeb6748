using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// This class is used as an abstraction to define a line break property.
    /// </summary>
    [DataContract]
    public class PlotInfoLineBreak
    {
        /// <summary>
        /// Gets the default PropertyDescriptor for this class.
        /// </summary>
        public static EntityPropertyDescriptor PropertyDescriptor
        {
            get
            {
                // A new descriptor is built on every read, so changes to one returned instance
                // never reach the next caller, and two reads never return the same reference.
                // Every query, filter, sort, group, edit and mass-edit flag is off because this
                // type has no members to bind.
                var propertyDescriptor = new EntityPropertyDescriptor(LineBreakIdentifier, "LineBreak", typeof(PlotInfoLineBreak))
                {
                    Title = ProjectResources.PlotInfoLineBreakTitle,
                    Type = typeof(PlotInfoLineBreak),
                    ListViewDisplay = DisplayMode.Mandatory,
                    IsQueryable = false,
                    AllowAutoFilter = false,
                    AllowColumnFilter = false,
                    AllowEditing = false,
                    AllowGrouping = false,
                    AllowMassEdit = false,
                    AllowSorting = false,
                    IsUnbound = true,
                    PlotInfoDisplay = DisplayMode.Default
                };
                return propertyDescriptor;
            }
        }

        /// <summary>
        /// Gets the line break key value.
        /// </summary>
        public static string LineBreakIdentifier = "line_break";
    }
}
