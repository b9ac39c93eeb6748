/*
 * Holds two machine-level display options as a serializable settings object: a grid scale factor
 * that defaults to 0.9 and an alert text color flag that defaults to off.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
    using Fenrario.Base.Persistence;


    using DevExpress.Xpf.Grid;

    using System.Runtime.Serialization;

    [DataContract()] public class GeneralOptionsSettings : SerializableObject
    {
        [DataMember()] public double GridScaleFactor { get; set; }

        [DataMember()] public bool DisplayAlertTextColor { get; set; }

        public override void SetDefaults()
        {
            GridScaleFactor = 0.9;
            DisplayAlertTextColor = false;
        }

        protected override int CurrentSchemaVersion { get { return 1; } }
    }
}
