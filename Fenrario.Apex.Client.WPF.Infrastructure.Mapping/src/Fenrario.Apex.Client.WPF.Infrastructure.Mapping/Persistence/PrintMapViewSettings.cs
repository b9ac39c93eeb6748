/*
 * Persisted print options for a map: page orientation and whether the map is fitted to the page.
 * They default to landscape and fit to page, under schema version 1.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence
{    
    [DataContract]
    public class PrintMapViewSettings : ServerPersistableData
    {

        [DataMember]
        public PageOrientation PageOrientation { get; set; }

        [DataMember]
        public bool FitToPage { get; set; }


        public override void SetDefaults()
        {
            PageOrientation = PageOrientation.Landscape;
            FitToPage = true;
        }

        protected override int CurrentSchemaVersion => 1;
    }
}
