using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Persistence
{
    /// <summary>
    /// Serialization data object for storing the reporting settings within Apex.
    /// </summary>
    [DataContract]
    public class ReportingPersistableSettings : ServerPersistableData
    {
        /// <summary>
        /// Report view settings (RDL Report viewer Settings)
        /// </summary>
        [DataMember]
        public ReportViewSettings ReportViewSettings { get; set; }

        public override void SetDefaults()
        {
            // Any existing view settings are replaced by a new instance before its defaults are
            // applied, so earlier values are discarded.
            ReportViewSettings = new ReportViewSettings();
            ReportViewSettings.SetDefaults();
        }

        /// <summary>
        /// Schema version stored with these settings.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
