/*
 * Models a rolling-horizon routing session as a daily routing session flagged with
 * IsRollingSession and linked by ParentEntityKey to a strategic session. A static constructor
 * fills the shared entity type attributes. It also uses reflection to cache the public readable
 * and writable instance properties of DailyRoutingSession. ToDailyRoutingSession and the
 * converting constructor both walk that cached list, so conversion in either direction copies the
 * same set of properties.
 */
using System.Collections.Generic;
using System.Reflection;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class RollingRoutingSession : DailyRoutingSession, IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes;
        /// <summary>
        /// Built once per type and shared by all instances. Identifier and
        /// LinkedRollingHorizonSession are excluded, so conversions never carry them over.
        /// </summary>
        private static readonly List<PropertyInfo> _propertyInfoList;

        static RollingRoutingSession()
        {
            EntityTypeAttributes = new EntityTypeAttributes
            {
                TitlePlural = ProjectResources.RollingSessionEntityTitlePlural,
                TitleSingular = ProjectResources.RollingSessionEntityTitleSingular,
                FunctionalGroup = EntityFunctionalGroup.Routing,
                IconImageSmall = ProjectResources.RollingHorizonSessionIcon,
                HasPermissions = UserPermissions.HasRollingHorizonRouting,
                HasImportOptions = false,
                IsCacheable = true,
                HasRelatedEntityDisplaySettings = false
            };

            var t = typeof(DailyRoutingSession);
            _propertyInfoList = new List<PropertyInfo>();
            foreach (var v in t.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                if (v.CanRead && v.CanWrite && (v.Name != "Identifier") && (v.Name != "LinkedRollingHorizonSession"))
                    _propertyInfoList.Add(v);
        }

        public RollingRoutingSession() : base()
        {
            IsRollingSession = true;
        }

        public StrategicRoutingSession LinkedStrategicSession
        {
            get
            {
                // Resolved by key on every read rather than stored. Setting null clears
                // ParentEntityKey.
                return EntityLookupTool.LookupEntityByKey<StrategicRoutingSession>(ParentEntityKey);
            }
            set
            {
                ParentEntityKey = value == null ? null : value.EntityKey;
                RaisePropertyChanged("LinkedStrategicSession");
            }
        }

        public DailyRoutingSession ToDailyRoutingSession()
        {
            var session = new DailyRoutingSession();
            // Values are copied as they are, so reference-typed properties end up shared between
            // this session and the copy.
            foreach (var v in _propertyInfoList)
            {
                var value = v.GetValue(this, null);
                v.SetValue(session, value, null);
            }
            return session;
        }

        public RollingRoutingSession(DailyRoutingSession session)
        {
            foreach (var v in _propertyInfoList)
            {
                var value = v.GetValue(session, null);
                v.SetValue(this, value, null);
            }
            // Set after the copy, so the result is flagged as rolling whatever the source session
            // held.
            IsRollingSession = true;
        }

        public string ActiveWeeks
        {
            get
            {
                if (NumberOfTimeUnits > 0)
                {
                    // Integer division truncates. 20 units give "2", while 6 units give 0 and so
                    // an empty string, as does any value of zero or below.
                    int weeks = NumberOfTimeUnits / 7;
                    if (weeks > 0) return weeks.ToString();
                }
                return string.Empty;
            }
        }
    }
}
