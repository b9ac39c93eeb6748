/*
 * Holds the per-entity-type display choice for related entities and works out which choice applies
 * to a given type. DisplaySettingFor checks hard-coded types first, then the stored settings list
 * obtained from the service locator, and otherwise builds a default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.Common.Core.Persistence
{
    [DataContract]
    public class RelatedEntityDisplaySettings : SerializableObject
    {
        [DataMember]
        public List<RelatedEntityDisplaySetting> Settings { get; set; }

        public override void SetDefaults()
        {
            Settings = new List<RelatedEntityDisplaySetting>();
        }

        #region abstract members
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }

    [DataContract]
    public class RelatedEntityDisplaySetting : SerializableObject
    {
        /// <summary>
        /// The order of checks matters. DailyRoutingSession and StrategicRoutingSession always get
        /// IdentifierAndDescription, whatever the user has stored. Location is resolved as
        /// ServiceLocation, so its result carries ServiceLocation's EntityType. A stored match is
        /// returned as the shared instance, so changes to it change the stored list. The fallback
        /// uses DescriptionOnly and is not added to that list.
        /// </summary>
        public static RelatedEntityDisplaySetting DisplaySettingFor(System.Type type)
        {
            if (type == typeof(DailyRoutingSession) || type == typeof(StrategicRoutingSession))
                return new RelatedEntityDisplaySetting
                {
                    EntityType = type.ToString(),
                    DisplayType = RelatedEntityDisplayType.IdentifierAndDescription
                };

            if (type == typeof(Location))
                return DisplaySettingFor(typeof(ServiceLocation));

            var userSetting = ServiceLocator.Current.GetInstance<RelatedEntityDisplaySettings>()
                .Settings.FirstOrDefault(r => string.Compare(r.EntityType, type.ToString()) == 0);

            if (userSetting != null)
                return userSetting;

            var defaultSetting = new RelatedEntityDisplaySetting();
            defaultSetting.SetDefaults();
            defaultSetting.EntityType = type.ToString();

            return defaultSetting;
        }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public RelatedEntityDisplayType DisplayType { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so this name is not serialized with the setting.
        /// </summary>
        public string RelatedEntityName { get; set; }

        public override void SetDefaults()
        {
            this.DisplayType = RelatedEntityDisplayType.DescriptionOnly;
        }

        #region abstract members
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
