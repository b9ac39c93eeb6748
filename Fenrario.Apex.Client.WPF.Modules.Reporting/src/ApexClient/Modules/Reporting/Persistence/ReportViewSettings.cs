using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Persistence
{
    /// <summary>
    /// Report view setting class for user profile
    /// </summary>
    [DataContract]
    public class ReportViewSettings : SerializableObject
    {
        #region Implementation of ISerializable
        /// <summary>
        /// List of Report Job
        /// </summary>
        [DataMember]
        public Dictionary<long, long?> ReportJobEntityKeys { get; set; }

        /// <summary>
        /// Dictionary of Execute Report Parameters
        /// </summary>
        [DataMember]
        public Dictionary<long, ExecuteReportParameters> ExecuteReportParameters { get; set; }

        /// <summary>
        /// Backing field for ReportPrintState. It stays null until a dictionary is assigned, either
        /// by SetDefaults or by the serializer.
        /// </summary>
        private Dictionary<long, bool> _reportPrintState;

        /// <summary>
        /// Report Print Status
        /// </summary>
        [DataMember]
        public Dictionary<long, bool> ReportPrintState
        {
            get
            {
                // When nothing has been assigned, a new empty dictionary is returned but not
                // stored. Entries added to it are therefore lost; assign the property to keep
                // print state.
                if (_reportPrintState == null)
                {
                    return new Dictionary<long, bool>();
                }

                return _reportPrintState;
            }
            set
            {
                _reportPrintState = value;
            }
        }

        /// <summary>
        /// Setting for the Report grid layout
        /// </summary>
        [DataMember]
        public string ReportsGridLayout { get; set; }

        /// <summary>
        /// Setting for Reports grid height percentage
        /// </summary>
        [DataMember]
        public double ReportsGridHeightPercentage { get; set; }

        /// <summary>
        /// Setting for ensure report parameters are correct
        /// </summary>
        [DataMember]
        public bool ReportParametersReconciled { get; set; }

        /// <summary>
        /// Set defaults.
        /// </summary>
        public override void SetDefaults()
        {
            // Only ReportPrintState guards against null. The job keys and report parameters stay
            // null until this runs or a value is assigned.
            ReportJobEntityKeys = new Dictionary<long, long?>();
            ExecuteReportParameters = new Dictionary<long, ExecuteReportParameters>();
            ReportPrintState = new Dictionary<long, bool>();
            // The default is written as a fraction of one (.3), not as 30.
            ReportsGridHeightPercentage = .3;
            // Starts as false, so parameters are not treated as reconciled until something sets
            // this.
            ReportParametersReconciled = false;
        }
        #endregion

        /// <summary>
        /// Gets the current schema version of the serialized object.
        /// </summary>
        /// <remarks>
        /// Inheriting classes should override this property to return the current
        /// schema version of the object. Implementations should increment this value
        /// every time there is a change that introduces incompatibility with
        /// previous serialized versions of the object. Inheriting classes should 
        /// handle deserialization of older schema versions in the OnSerialized 
        /// callback.
        /// </remarks>
        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }
    }
}
