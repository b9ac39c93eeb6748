namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines context for manifest editors.
    /// </summary>
    public class ManifestSelectionArguments
    {
        /// <summary>
        /// Plain settable holder. Nothing here ties ItemToSelect to ParentEntityKey.
        /// </summary>
        public long ParentEntityKey { get; set; }
        public DomainEntity ItemToSelect { get; set; }
    }
}
