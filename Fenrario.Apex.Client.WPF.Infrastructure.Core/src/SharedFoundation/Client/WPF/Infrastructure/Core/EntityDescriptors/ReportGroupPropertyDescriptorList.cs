using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Specializes the list of <see cref="EntityPropertyDescriptor" /> to interact with the
    ///     <see cref="ReportGroup" /> specifically.
    /// </summary>
    public class ReportGroupPropertyDescriptorList : EntityPropertyDescriptorList<ReportGroup>
    {
        /// <summary>
        /// This static list is built once per type and shared by every instance. The resource
        /// titles are read at that moment, and changing one descriptor changes it for all lists.
        /// </summary>
        private static System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors =
            new System.Collections.Generic.List<EntityPropertyDescriptor>()
            {
                CreateIdentifierPropertyDescriptor(),
                CreateDescriptionPropertyDescriptor(),
                new EntityPropertyDescriptor("collate", "CollateReports", typeof(ReportGroup))
                    {
                        Title = ProjectResources.ReportGroupCollateTitle,
                        Type = typeof(bool), AllowMassEdit = false
                    },
                new RelatedEntityPropertyDescriptor("reports", "Reports", typeof(ReportGroup))
                    {
                        Title = ProjectResources.ReportGroupReportsTitle, Type = typeof(Report),
                        ListViewDisplay = DisplayMode.Never, AllowMassEdit = false
                    },
                new RelatedEntityPropertyDescriptor("report_group__parameters", "ReportGroupMembers", typeof(ReportGroup))
                    {
                        Title = ProjectResources.ReportGroupReportGroupMembersTitle,
                        Type = typeof(ReportGroupMember), ListViewDisplay = DisplayMode.Never, AllowMassEdit = false
                    }
            };

        #region Public Instance Constructors

        /// <summary>
        ///     Create a new instance of the <see cref="ReportGroupPropertyDescriptorList" /> class.
        /// </summary>
        /// <param name="container">
        ///     Specifies the <see cref="IUnityContainer" /> to use when resolving instances of required
        ///     objects.
        /// </param>
        /// <param name="regionContext">An instance of <see cref="SingleRegionContext" /> that provides region specific tenants.</param>
        public ReportGroupPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Retrieve options come before save options in this call.
            Initialize(_propertyDescriptors, _retrievePropertyOptions, _savePropertyOptions);
        }

        #endregion

        #region Private Instance Properties

        /// <summary>
        ///     Get the save property options for the report group.
        /// </summary>
        private ReportGroupPropertyOptions _savePropertyOptions
        {
            // Each read builds a new options object with every property enabled. A caller can
            // change the result without affecting later reads.
            get
            {
                var propertyOptions = new ReportGroupPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        /// <summary>
        ///     Get the retrieve property options for the report group.
        /// </summary>
        private ReportGroupPropertyOptions _retrievePropertyOptions
        {
            // This is built fresh on each read, with the same all-enabled content as the save
            // options.
            get
            {
                var propertyOptions = new ReportGroupPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        #endregion
    }
}
