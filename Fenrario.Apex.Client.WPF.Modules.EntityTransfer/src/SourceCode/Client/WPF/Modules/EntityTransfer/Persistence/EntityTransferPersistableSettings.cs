using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    /// <summary>
    /// Represents the object that will be serialized in its entirety after any changes to settings
    /// of the entity transfer module.
    /// </summary>
    [DataContract]
    public class EntityTransferPersistableSettings : ServerPersistableData
    {
        #region Properties

        /// <summary>
        /// Represents the user level setting for the <see cref="EntityImportView"/>.
        /// </summary>
        [DataMember]
        public EntityImportViewSettings EntityImportViewSettings { get; set; }

        /// <summary>
        /// Represents the user level setting for the <see cref="LocationImportView"/>.
        /// </summary>
        [DataMember]
        public LocationImportViewSettings LocationImportViewSettings { get; set; }

        /// <summary>
        /// Represents the user level setting for the <see cref="SendOrderResultsView"/>.
        /// </summary>
        [DataMember]
        public SendOrderResultsViewSettings SendOrderResultsViewSettings { get; set; }

        /// <summary>
        /// Represents the user level setting for the <see cref="SendOrdersView"/>.
        /// </summary>
        [DataMember]
        public SendOrdersViewSettings SendOrdersViewSettings { get; set; }

        /// <summary>
        /// Represents the user level setting for the <see cref="ImportResultsView"/>.
        /// </summary>
        [DataMember]
        public ImportResultsViewSettings ImportResultsViewSettings { get; set; }

        [DataMember]
        public OrderImportViewSettings OrderImportViewSettings { get; set; }

        [DataMember]
        public OrderImportBaseViewSettings RecurringOrderImportViewSettings { get; set; }

        [DataMember]
        public OnboardImportViewSettings OnboardImportViewSettings { get; set; }

        [DataMember]
        public RoutedSolutionImportViewSettings RoutedSolutionImportViewSettings { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Every child settings object is created and given its own defaults, so none of them is
        /// null afterwards. A new child property needs the same two steps here.
        /// </summary>
        public override void SetDefaults()
        {
            EntityImportViewSettings = new EntityImportViewSettings();
            EntityImportViewSettings.SetDefaults();

            LocationImportViewSettings = new LocationImportViewSettings();
            LocationImportViewSettings.SetDefaults();

            SendOrderResultsViewSettings = new SendOrderResultsViewSettings();
            SendOrderResultsViewSettings.SetDefaults();

            SendOrdersViewSettings = new SendOrdersViewSettings();
            SendOrdersViewSettings.SetDefaults();

            ImportResultsViewSettings = new ImportResultsViewSettings();
            ImportResultsViewSettings.SetDefaults();

            OrderImportViewSettings = new OrderImportViewSettings();
            OrderImportViewSettings.SetDefaults();

            OnboardImportViewSettings = new OnboardImportViewSettings();
            OnboardImportViewSettings.SetDefaults();

            RoutedSolutionImportViewSettings = new RoutedSolutionImportViewSettings();
            RoutedSolutionImportViewSettings.SetDefaults();

            // The recurring order settings use the base type OrderImportBaseViewSettings, not
            // OrderImportViewSettings.
            RecurringOrderImportViewSettings = new OrderImportBaseViewSettings();
            RecurringOrderImportViewSettings.SetDefaults();
        }

        /// <summary>
        /// This class overrides no Reconcile step, so raising the version also needs a migration
        /// for older stored data.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }
}
