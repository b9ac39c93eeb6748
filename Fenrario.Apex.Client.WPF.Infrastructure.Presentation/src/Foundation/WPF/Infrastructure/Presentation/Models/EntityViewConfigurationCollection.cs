using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// The persistence model for storing an <see cref="EntityViewConfiguration"/> collection.
    /// </summary>
    [DataContract]
    public class EntityViewConfigurationCollection<T> : ServerPersistableData
    {

        /// <summary>
        /// A list of entity view configurations.
        /// </summary>
        [DataMember]
        public List<EntityViewConfiguration<T>> Items { get; set; }


        /// <summary>
        /// Items must be set before this runs, either by SetDefaults or by deserialization. A null
        /// list or a null element throws NullReferenceException. Items are initialized in list
        /// order.
        /// </summary>
        public void Initialize()
        {
            foreach (var item in Items)
            {
                item.Initialize();
            }
        }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
            // An empty list rather than null, so calling Initialize on a defaulted instance does
            // nothing.
            Items = new List<EntityViewConfiguration<T>>();
        }

        /// <summary>
        /// Current EntityViewConfigurationCollection version number.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
