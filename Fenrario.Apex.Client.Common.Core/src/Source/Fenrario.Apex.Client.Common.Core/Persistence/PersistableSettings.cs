/*
 * Base class for a settings object that holds a list of per-view settings and round-trips itself
 * through DataContract XML. Subclasses supply the concrete types that the serializer needs.
 * Callers get view entries through FindOrCreateSettings, which creates and stores any missing one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.Common.Core.Persistence
{
    [DataContract]
    public abstract class PersistableSettings : IPersistableSettings
    {
        #region private data members
        /// <summary>
        /// Created lazily by the ViewSettings getter, so reads never see null even after a setter
        /// or deserialization stored null.
        /// </summary>
        private List<IPersistableViewSettings> _viewSettings;
        #endregion

        #region methods
        /// <summary>
        /// Used by both Serialize and Deserialize. ViewSettings is declared as a list of an
        /// interface, so every concrete view settings class that can appear in it must be listed
        /// here or the serializer will reject it.
        /// </summary>
        protected abstract List<Type> GetKnownTypes();
        #endregion

        #region construction
        /// <summary>
        /// Identifier defaults to the runtime subclass name, not "PersistableSettings", so each
        /// settings class has its own key.
        /// </summary>
        public PersistableSettings()
            : base()
        {
            Identifier = GetType().Name;
            IsNew = true;
        }
        #endregion

        #region properties
        [DataMember]
        public List<IPersistableViewSettings> ViewSettings
        {
            get
            {
                if (_viewSettings == null)
                    _viewSettings = new List<IPersistableViewSettings>();
                return _viewSettings;
            }
            set
            {
                _viewSettings = value;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// The lookup matches on Identifier alone. If an entry with that identifier has a different
        /// type, the cast throws. A missing entry is resolved from the service locator, so
        /// TViewSettings must be registered there. The new entry is added to the list, so later
        /// calls return that same instance.
        /// </summary>
        public TViewSettings FindOrCreateSettings<TViewSettings>(string viewSettingsIdentifier) where TViewSettings : IPersistableViewSettings
        {
            TViewSettings viewSettings = (TViewSettings)this.ViewSettings.Find(
                delegate(IPersistableViewSettings configuration)
                {
                    return configuration.Identifier == viewSettingsIdentifier;
                });
            if (viewSettings == null)
            {
                viewSettings = ServiceLocator.Current.GetInstance<TViewSettings>();
                viewSettings.Identifier = viewSettingsIdentifier;

                this.ViewSettings.Add(viewSettings);
            }
            return viewSettings;
        }

        /// <summary>
        /// Uses the type's short name as the identifier, so this call and an explicit call passing
        /// typeof(T).Name reach the same entry.
        /// </summary>
        public TViewSettings FindOrCreateSettings<TViewSettings>() where TViewSettings : IPersistableViewSettings
        {
            return this.FindOrCreateSettings<TViewSettings>(typeof(TViewSettings).Name);
        }
        #endregion

        #region IPersistable implementation
        public bool IsNew { get; set; }
        #endregion

        #region IConfigurationData implementation
        [DataMember]
        public string Identifier { get; set; }

        public string Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                string xmlValue;

                using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
                {
                    writer.Namespaces = true;
                    DataContractSerializer datacontract = new DataContractSerializer(GetType(), GetKnownTypes());
                    datacontract.WriteObject(writer, this);
                }

                // GetBuffer returns the whole internal buffer, which can include unused zero bytes
                // past the written length. The leading UTF-8 byte order mark is decoded too.
                // Cutting from the first '<' to the last '>' removes both.
                xmlValue = Encoding.UTF8.GetString(stream.GetBuffer());
                xmlValue = xmlValue.Substring(xmlValue.IndexOf('<'));
                xmlValue = xmlValue.Substring(0, xmlValue.LastIndexOf('>') + 1);

                return xmlValue;
            }
        }

        /// <summary>
        /// A full object is read, but only its ViewSettings list is copied into this instance.
        /// Identifier, Version and EntityKey keep their current values.
        /// </summary>
        public void Deserialize(string xml)
        {
            DataContractSerializer serializer = new DataContractSerializer(GetType(), GetKnownTypes());

            using (XmlTextReader reader = new XmlTextReader(new StringReader(xml)))
            {
                // DTDs are prohibited and no resolver is set, so the reader does not fetch
                // external entities or DTDs.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;
                PersistableSettings persisted = (PersistableSettings)serializer.ReadObject(reader);
                ViewSettings = persisted.ViewSettings;

                IsNew = false;
            }
        }

        [DataMember]
        public long Version { get; set; }

        [DataMember]
        public long EntityKey { get; set; }        
        #endregion

        #region schema
        /// <summary>
        /// A fixed value with no DataMember attribute, so it is never written to or read from the
        /// XML.
        /// </summary>
        public long SchemaVersion
        {
            get
            {
                return 1;
            }
        }
        #endregion
    }
}
