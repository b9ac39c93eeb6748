/*
 * Adds one extra context menu item, which runs the view model's pass-template update command, to
 * two child pass controls once the view has loaded at runtime. The constructor subscribes to
 * Loaded, and the handler skips design mode and repeat loads by checking a flag. AddContextMenus
 * then reads the command from the DataContext and appends the same item list to both controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using CreateStrategicPlanOptionsViewResources = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.CreateStrategicPlanOptionsView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for CreateStrategicPlanOptionsView.xaml
    /// </summary>
    public partial class CreateStrategicPlanOptionsView : BaseView
    {
        public CreateStrategicPlanOptionsView()
        {
            InitializeComponent();
            // Designer should never need these context menus and DataContext is not set yet in Loaded otherwise.
            Loaded += CreateStrategicPlanOptionsView_Loaded;
        }

        private void CreateStrategicPlanOptionsView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the view is re-added to the visual tree, so the flag
            // keeps the item from being appended twice to each control.
            if (!DesignerProperties.GetIsInDesignMode(this) && !_contextMenusAdded)
            {
                AddContextMenus();
            }
        }

        #region Implementation

        private bool _contextMenusAdded;

        private void AddContextMenus()
        {
            var createTypesToAdd = new List<IContextMenuItem>();

            // The DataContext must already implement ICreateStrategicPlanViewModel at this point,
            // because the command is read from it directly.
            var applyTemplate = new ContextMenuItem(
                "ApplyPassTemplate",
                CreateStrategicPlanOptionsViewResources.ApplyPassTemplatesCaption,
                CreateStrategicPlanOptionsViewResources.ApplyPassTemplatesTooltip,
                (DataContext as ICreateStrategicPlanViewModel).UpdatePassTemplateCommand,
                true);
            createTypesToAdd.Add(applyTemplate);

            // add to both controls
            AssignPassesChildControl.AdditionalAssignedContextMenuItems.AddRange(createTypesToAdd);
            // Both controls receive the same item instance, so one command backs either menu.
            CreatePassesChildControl.AdditionalAssignedContextMenuItems.AddRange(createTypesToAdd);

            _contextMenusAdded = true;
        }

        #endregion
    }
}
