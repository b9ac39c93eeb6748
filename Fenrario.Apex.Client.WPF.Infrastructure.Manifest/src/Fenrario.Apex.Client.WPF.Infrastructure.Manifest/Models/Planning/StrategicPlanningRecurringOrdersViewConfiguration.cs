using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models.Planning
{
    /// <summary>
    /// Configuration for the strategic planning recurring orders view
    /// </summary>
    [DataContract]
    public class StrategicPlanningRecurringOrdesrViewConfiguration
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing. These defaults
        /// apply only to new configurations, so a stored one keeps whatever location and size it
        /// was saved with.
        /// </summary>
        public StrategicPlanningRecurringOrdesrViewConfiguration()
        {
            FloatLocation = new Point(50, 50);
            FloatSize = new Size(600, 500);
        }

        /// <summary>
        /// The float location relative to the manifest.
        /// </summary>
        [DataMember]
        public Point FloatLocation { get; set; }

        /// <summary>
        /// The float size.
        /// </summary>
        [DataMember]
        public Size FloatSize { get; set; }
    }
}
