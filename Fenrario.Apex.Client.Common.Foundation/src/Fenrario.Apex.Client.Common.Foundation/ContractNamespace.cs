namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// The XML namespace of the Apex data contracts.
    /// </summary>
    public static class ContractNamespace
    {
        /// <summary>
        /// Data contract serialization matches elements by this namespace, so a changed value no
        /// longer reads data written under the old one.
        /// </summary>
        public const string Uri = "http://fenrario.com/apex/DataContracts/";
    }
}
