/*
 * Adds a context menu entry for applying pass templates to the passes child control the first time
 * the view loads outside the designer. The entry's command is read from the DataContext, so an
 * ICreateRoutesViewModel must be set before Loaded fires.
 */
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using CreateRoutesOptionsViewResources = Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources.CreateRoutesOptionsView;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class CreateRoutesOptionsView : BaseView
    {
        #region Data

        /// <summary>
        /// Set once the entry is added. WPF can raise Loaded again when the control is reattached,
        /// and this flag keeps the entry from being added a second time.
        /// </summary>
        private bool _contextMenusAdded = false;

        #endregion

        #region Constructors

        public CreateRoutesOptionsView()
        {
            InitializeComponent();
            Loaded += CreateRoutesOptionsView_Loaded;
        }

        #endregion

        #region Private Methods

        private void CreateRoutesOptionsView_Loaded(object sender, RoutedEventArgs e)
        {
            // The designer gets no menu, so the view-model cast below never runs there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (!_contextMenusAdded)
                {
                    AddContextMenus();
                }
            }
        }

        void AddContextMenus()
        {
            List<IContextMenuItem> contextMenuItems = new List<IContextMenuItem>();
            // Caption and tooltip come from the view's resource class, and the command is taken
            // from the view model at the moment the menu is built.
            ContextMenuItem menuItem = new ContextMenuItem("ApplyPassTemplate",
                                                           CreateRoutesOptionsViewResources.
                                                               ApplyPassTemplatesCaption,
                                                           CreateRoutesOptionsViewResources.
                                                               ApplyPassTemplatesTooltip,
                                                           (DataContext as ICreateRoutesViewModel).
                                                               UpdatePassTemplatesCommand);

            contextMenuItems.Add(menuItem);
            PassesChildControl.AdditionalAssignedContextMenuItems.AddRange(contextMenuItems);

            _contextMenusAdded = true;
        }

        #endregion
    }
}
