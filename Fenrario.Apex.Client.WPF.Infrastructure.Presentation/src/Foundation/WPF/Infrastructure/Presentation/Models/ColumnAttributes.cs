using System.Runtime.Serialization;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// Represents the characteristics of a column in a plot info control.
    /// </summary>
    [DataContract]
    public class ColumnAttributes
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnAttributes"/> class.
        /// </summary>
        public ColumnAttributes()
        {
            // NaN is the WPF value for automatic width, so a column sizes itself until a width is
            // assigned.
            Width = double.NaN;
        }

        /// <summary>
        /// Gets or sets the property identifier.
        /// </summary>
        [DataMember]
        public string Identifier
        {
            // When a descriptor is set, its identifier wins over the stored value. The setter
            // still writes the backing field, which shows again if the descriptor is cleared. Only
            // this value is serialized; PropertyDescriptor is not.
            get { return PropertyDescriptor != null ? PropertyDescriptor.Identifier : _identifier; } set { _identifier = value; } }

        /// <summary>
        /// Gets or sets the property friendly name.
        /// </summary>
        public string Title
        {
            // Title is not a data member. After deserialization it reads null until a descriptor
            // or a title is assigned.
            get { return PropertyDescriptor != null ? PropertyDescriptor.Title : _title; } set { _title = value; } }

        /// <summary>
        /// Gets or sets the width of the column.
        /// </summary>
        [DataMember]
        public double Width { get; set; }  

        /// <summary>
        /// Gets or sets the data column fixed style.
        /// </summary>
        [DataMember]
        public FixedStyle FixedColumnStyle { get; set; }
        
        /// <summary>
        /// Gets the anchor fixed left status.
        /// </summary>
        public bool IsFixedLeft
        {
            get
            {
                return FixedColumnStyle == FixedStyle.Left;
            }
        }

        /// <summary>
        /// Gets the anchor fixed right status.
        /// </summary>
        public bool IsFixedRight
        {
            get
            {
                return FixedColumnStyle == FixedStyle.Right;
            }
        }

        /// <summary>
        /// Gets or sets the property descriptor.
        /// </summary>
        public EntityPropertyDescriptor PropertyDescriptor
        {
            get;
            set;
        }


        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Falls back to the type name when no descriptor is set.
            if (PropertyDescriptor != null)
            {
                return PropertyDescriptor.ToString();
            }
            return base.ToString();
        }

        #region Private Data

        private string _identifier;
        private string _title;

        #endregion
    }
}
