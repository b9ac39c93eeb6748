/*
 * Persisted per-user state for the entity import view, held in three dictionaries that SetDefaults
 * creates empty. Reconcile upgrades data saved under older schemas. Below version 2 it re-keys
 * template set selections from business unit keys to the keys of that unit's regions. Below
 * version 3 it copies each file path override and import job entry once per accessible region,
 * prefixing the key with the region key. The checks run in order, so data at version 1 gets both
 * steps. Each step resolves IRegionDataService through the service locator, which must therefore
 * have one registered when old data loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Persistence;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    /// <summary>
    /// Settings for the EntityImportView, such as selected entity transfer template sets, import jobs and file path overrides.
    /// </summary>
    [DataContract]
    public class EntityImportViewSettings : SerializableObject
    {
        [DataMember]
        public Dictionary<long, long?> SelectedEntityTransferTemplateSetEntityKeys { get; set; }

        [DataMember]
        public Dictionary<string, long?> ImportJobEntityKeys { get; set; }

        [DataMember]
        public Dictionary<string, string> FilePathOverrides { get; set; }

        public override void SetDefaults()
        {
            SelectedEntityTransferTemplateSetEntityKeys = new Dictionary<long, long?>();
            ImportJobEntityKeys = new Dictionary<string, long?>();
            FilePathOverrides = new Dictionary<string, string>();
        }

        protected override void Reconcile()
        {
            if (SchemaVersion < 2)
            {
                var regionDataService = ServiceLocator.Current.GetInstance<IRegionDataService>();
                var regions = regionDataService.RetrieveAccessibleNonParentRegions();

                var entityTransferTemplateSetEntityKeysByRegion = new Dictionary<long, long?>();
                // Example: business unit 10 holding value 5, with accessible non-parent regions
                // 101 and 102 in that unit, yields 101→5 and 102→5. A unit with no such region
                // loses its entry.
                SelectedEntityTransferTemplateSetEntityKeys.ForEach(
                    kv =>
                    {
                        long buKey = kv.Key;
                        regions.Where(r => r.BusinessUnitEntityKey == buKey).ForEach(
                            r => entityTransferTemplateSetEntityKeysByRegion.Add(r.EntityKey, kv.Value));
                    });
                // The new entries are gathered in a separate dictionary first, because the
                // dictionary being enumerated can't be changed during the ForEach.
                SelectedEntityTransferTemplateSetEntityKeys.Clear();
                SelectedEntityTransferTemplateSetEntityKeys.AddRange(entityTransferTemplateSetEntityKeysByRegion);
            }

            if (SchemaVersion < 3)
            {
                // The region list is fetched again here, because a version 2 file skips the block
                // above.
                var regionDataService = ServiceLocator.Current.GetInstance<IRegionDataService>();
                var regions = regionDataService.RetrieveAccessibleNonParentRegions();

                var entityFilePathOverridesByRegion = new Dictionary<string, string>();
                FilePathOverrides.ForEach(kv =>
                                              {
                                                  string entityTypeKey = kv.Key;
                                                  regions.ForEach(
                                                      r =>
                                                      {
                                                          // The region key and the old key are joined with no
                                                          // separator. For example, region 7 and key "Order"
                                                          // give "7Order". Every entry is copied to every
                                                          // accessible region, not just to regions of one
                                                          // unit.
                                                          string newKey = string.Format("{0}{1}", r.EntityKey,
                                                                                        entityTypeKey);
                                                          entityFilePathOverridesByRegion.Add(newKey, kv.Value);
                                                      });
                                              });
                FilePathOverrides.Clear();
                FilePathOverrides.AddRange(entityFilePathOverridesByRegion);

                var importJobEntityKeysByRegion = new Dictionary<string, long?>();
                // Uses the same per-region copy and key format as the file path overrides, so both
                // dictionaries stay keyed alike.
                ImportJobEntityKeys.ForEach(kv =>
                {
                    string entityTypeKey = kv.Key;
                    regions.ForEach(
                        r =>
                        {
                            string newKey = string.Format("{0}{1}", r.EntityKey, entityTypeKey);
                            importJobEntityKeysByRegion.Add(newKey, kv.Value);
                        });
                });
                ImportJobEntityKeys.Clear();
                ImportJobEntityKeys.AddRange(importJobEntityKeysByRegion);
                
            }
        }

        /// <summary>
        /// The two Reconcile steps cover data saved below this version.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 3; }
        }
    }
}
