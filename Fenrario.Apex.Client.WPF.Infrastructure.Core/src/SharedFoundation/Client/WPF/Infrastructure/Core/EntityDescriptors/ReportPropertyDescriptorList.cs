/*
 * Supplies the column descriptors for Report rows. A static list of five descriptors (localized
 * status, identifier, name, description and reports-on) is handed to the base Initialize together
 * with an options object. Because the constructor always passes that same static list, every
 * instance starts from the same descriptor objects. The identifier column is required in the list
 * view and takes sort index 0, and the name column is locked to the left edge of the grid. Only
 * the description descriptor is marked queryable.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Specializes the list of <see cref="EntityPropertyDescriptor" /> to interact with the
    ///     <see cref="Report" /> specifically.
    /// </summary>
    public class ReportPropertyDescriptorList : EntityPropertyDescriptorList<Report>
    {
        public System.Collections.Generic.List<EntityPropertyDescriptor> PropertyDescriptors =
            new System.Collections.Generic.List<EntityPropertyDescriptor>()
                {
                    new EntityPropertyDescriptor("status", "status", typeof(string))
                        {
                            Title = "Status",
                            Type = typeof(string),
                            AllowMassEdit = false
                        }
                };

        /// <summary>
        /// Static, so this list and the descriptor objects in it are built once, when the type is
        /// first used, and the same objects are passed to Initialize by every instance. Anything
        /// that changes one of these objects at run time therefore changes it for every later
        /// instance as well.
        /// </summary>
        private static System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors =
            new System.Collections.Generic.List<EntityPropertyDescriptor>()
                {
                    new LocalizedPropertyDescriptor("localized_status", "Status", typeof(Report),
                            typeof(string), string.Empty)
                        {
                            // Type is set to the ReportExecuteState enum after construction.
                            // IsQueryable is false here, as it is for every descriptor in this
                            // list except description.
                            Title = ProjectResources.ReportStatusTitle,
                            Type = typeof(ReportExecuteState),
                            AllowMassEdit = false, IsQueryable = false
                        },
                    new EntityPropertyDescriptor("report_Identifier", "Identifier", typeof(Report))
                        {
                            AllowAutoFilter = true,
                            AllowColumnFilter = true,
                            AllowEditing = false,
                            AllowGrouping = true,
                            AllowSorting = true,
                            AllowMassEdit = false,
                            DisplayDataTemplateType = null,
                            ListColumnSortIndex = 0,
                            Title = ProjectResources.ReportIdentifierTitle,
                            Type = typeof(string),
                            IsQueryable = false,
                            ListViewDisplay = DisplayMode.Required
                        },
                    new EntityPropertyDescriptor("report_name", "Name", typeof(Report))
                        {
                            Title = ProjectResources.ReportNameTitle,
                            Type = typeof(string),
                            IsQueryable = false,
                            ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left
                        },
                    new EntityPropertyDescriptor("description", "Description", typeof(Report))
                        {
                            AllowAutoFilter = true,
                            AllowColumnFilter = true,
                            AllowEditing = false,
                            AllowGrouping = true,
                            AllowSorting = true,
                            AllowMassEdit = false,
                            IsQueryable = true,
                            Title = ProjectResources.DescriptionTitle,
                            Type = typeof(string)
                        },
                    new EntityPropertyDescriptor("reports_on", "ReportsOn", typeof(Report))
                        {
                            AllowAutoFilter = true,
                            AllowColumnFilter = true,
                            AllowEditing = false,
                            AllowGrouping = true,
                            AllowSorting = true,
                            AllowMassEdit = false,
                            IsQueryable = false,
                            Title = ProjectResources.ReportsOnTitle,
                            Type = typeof(string)
                        }
                };

        /// <summary>
        /// Created once per instance with the default settings of ReportPropertyOptions.
        /// EnableAllProperties is not called here, unlike the options built by the other lists in
        /// this folder, so Initialize receives only what the options enable by default.
        /// </summary>
        private ReportPropertyOptions _savePropertyOptions = new ReportPropertyOptions();

        /// <summary>
        ///     Create a new instance of the <see cref="ReportPropertyDescriptorList" /> class.
        /// </summary>
        /// <param name="container">
        ///     Specifies the <see cref="IUnityContainer" /> to use when resolving instances of required
        ///     objects.
        /// </param>
        /// <param name="regionContext">
        ///     An instance of <see cref="SingleRegionContext" /> that provides region specific tenant
        ///     data for the list of property descriptors.
        /// </param>
        public ReportPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Uses the Initialize overload that takes the descriptor list, one options object and
            // a flag, here false. RouteJurisdictionPropertyDescriptorList calls the same overload
            // but passes null options.
            Initialize(_propertyDescriptors, _savePropertyOptions, false);
        }
    }
}
