namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// Model for the editing Equipment
    /// </summary>
    public class EquipmentEditorViewModel : EntityEditorViewModel<Equipment>
    {
        /// <summary>
        /// Stays false until a refresh finds no entity while the region context has a depot; it
        /// chooses which text ItemRemovedMessage returns.
        /// </summary>
        private bool _doesNotBelongToDepotFromRegionContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentEditorViewModel"/> class 
        /// </summary>
        /// <param name="container">The Unity container</param>
        /// <param name="dataService">The DataService this ViewModel will use for operations</param>
        /// <param name="userMessageService">The UserMessageService used for logging messages to the user</param>
        /// <param name="customLogger">The custom logger.</param>
        public EquipmentEditorViewModel(IUnityContainer container, IEntityDataService<Equipment> dataService, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, dataService, userMessageService, customLogger)
        {
        }

        /// <inheritdoc />
        protected override void HandleNoEntityRetrievedOnRefresh(Equipment item)
        {
            base.HandleNoEntityRetrievedOnRefresh(item);

            var depotEntityKeyOfRegionContext = DepotContext.Current.DepotEntityKey;
            var depotEntityKeyOfEquipment = item.DepotEntityKey;

            // With no depot in the region context the flag is not written, so it keeps whatever
            // value an earlier refresh left.
            if (depotEntityKeyOfRegionContext != null)
            {
                // True whenever the keys differ, including when the equipment has no depot key but
                // the context does.
                _doesNotBelongToDepotFromRegionContext = depotEntityKeyOfRegionContext != depotEntityKeyOfEquipment;
            }
        }

        /// <inheritdoc />
        protected override string ItemRemovedMessage =>
            !_doesNotBelongToDepotFromRegionContext ? ProjectResources.EditItemDeletedMessage : ProjectResources.EquipmentDoesNotBelongToRegionsDepot;
    }
}
