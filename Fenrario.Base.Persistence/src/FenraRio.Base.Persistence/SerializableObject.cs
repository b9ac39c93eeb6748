using System.Runtime.Serialization;

namespace Fenrario.Base.Persistence
{
    /// <summary>
    /// Base class for all DataContract-serializable models used in Routing Engine Services
    /// Serialization model versioning: 
    /// - SchemaVersion is a automatically added to all derived classes that inherit the SetDefaults()
    ///   method.  It is serialized into XML and stored locally when serializing.
    /// - New properties are added by overriding the Reconcile() method and invoking the serialization 
    ///   framework to dynamically add instances after deserialization.
    /// - Properties removed should be handled in Reconcile() or when an application detects a 
    ///   corrupted localized file.  Sometimes, an upgrade to the software or by removing the 
    ///   localized file will stabilize the reading and writing of XML based application configuration.
    /// </summary>
    [DataContract()]
    public abstract class SerializableObject
    {
        protected SerializableObject()
        {
        }

        /// <summary>
        /// This method is called when the OnDeserializing event is triggered.  It is also used 
        /// internally to populate remove deprecated properties.  
        /// </summary>
        public abstract void SetDefaults();

        /// <summary>
        /// Called only when serializing to localized and persisted storage
        /// </summary>
        protected abstract int CurrentSchemaVersion { get; }

        /// <summary>
        /// The first schema version of a model, which derived classes return as their CurrentSchemaVersion
        /// </summary>
        protected const int SchemaVersion_1 = 1;


        /// <summary>
        /// Called after deserialization to reconcile already-persisted model based on the CurrentSchemaVersion
        /// </summary>
        protected virtual void Reconcile()
        {
        }

        /// <summary>
        /// After loading, this holds the file's value, or the SetDefaults value when the file lacks
        /// it. Reconcile can compare it with CurrentSchemaVersion before the next save overwrites
        /// it.
        /// </summary>
        [DataMember]
        public int SchemaVersion { get; set; }

        /// <summary>
        /// Runs before writing, so every saved file carries CurrentSchemaVersion whatever the
        /// instance held.
        /// </summary>
        [OnSerializing]
        private void OnSerializingHandler(StreamingContext context)
        {
            // Bump up the version when the model is saved locally.
            SchemaVersion = CurrentSchemaVersion;
        }

        /// <summary>
        /// DataContractSerializer runs no constructors or field initializers. SetDefaults is
        /// therefore the only source of values for members absent from the file.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingHandler(StreamingContext context)
        {
            // Always set defaults when instantiating an object using deserialization.
            // This helps keep any lazily assigned properties initialized.
            SetDefaults();
        }

        /// <summary>
        /// Runs after all members are read, so Reconcile sees the file's SchemaVersion and values.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedHandler(StreamingContext context)
        {
            // If a model has been modified, add/edit its properties here.
            Reconcile();
        }
    }
}
