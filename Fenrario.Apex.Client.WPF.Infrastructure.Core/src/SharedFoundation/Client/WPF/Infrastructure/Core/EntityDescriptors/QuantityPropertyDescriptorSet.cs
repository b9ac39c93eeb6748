namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Refers to the group of <see cref="Order" /> quantity properties. Facilitates florible
    ///     addition of different quantity types.
    /// </summary>
    public class QuantityPropertyDescriptorSet
    {
        /// <summary>
        /// The three slots match the _size1, _size2 and _size3 identifier suffixes. A slot stays
        /// null until it is assigned.
        /// </summary>
        public EntityPropertyDescriptor Size1 { get; set; }

        public EntityPropertyDescriptor Size2 { get; set; }

        public EntityPropertyDescriptor Size3 { get; set; }
    }
}
