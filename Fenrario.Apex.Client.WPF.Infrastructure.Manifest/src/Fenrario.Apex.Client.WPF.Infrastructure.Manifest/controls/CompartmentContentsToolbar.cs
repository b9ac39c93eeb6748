/*
 * Configures a compartment-contents toolbar with the default buttons hidden and its own export,
 * print and remove buttons. The generic base constructor calls InitializeControl, so these buttons
 * are created before this constructor's body sets the caption and name.
 */
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using System.Windows;
using CoreProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using EntityToolbarResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.EntityToolbar;
using ManifestProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class CompartmentContentsToolbar : EntityToolbar<CompartmentContents>
    {
        public CompartmentContentsToolbar()
        {
            AllowQuickCustomization = DefaultBoolean.True;
            Caption = EntityToolbarResources.CompartmentContentsToolbarTitleCaption;
            ShowDefaultButtons = false;
            Name = "CompartmentContentsToolbar";
        }

        /// <summary>
        /// Replaces the base button set. Because it runs from the base constructor, it must not
        /// rely on anything this class's constructor assigns.
        /// </summary>
        protected override void InitializeControl()
        {
            _exportButton = CreateAndAddBarButton("ExportAllButton",
                EntityListContentView.ExportTooltip,
                EntityListContentView.ExportItemsImage,
                null,
                "ExportAll",
                null);
            _printButton = CreateAndAddBarButton("PrintButton",
                ManifestProjectResources.PrintCaption,
                CoreProjectResources.PrintImage,
                null,
                "Print",
                null);
            _removeButton = CreateAndAddBarButton("RemoveButton",
                ManifestProjectResources.RemoveAllItemsCaption,
                EntityListContentView.RemoveAllItemsImage,
                null,
                "Remove");
        }
    }
}
