namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// Describes a server DomainEntity that supports IsDeleted. In addition to that, the server
    /// supports the deleted entity being used by another master data. The master data should hold
    /// the deleted entity in use for the time being. This interface lets the client application know that there are
    /// deleted objects in the list and for us to display them properly.
    /// </summary>
    public interface IDeletableInUseEntity
    {
        /// <summary>
        /// True entries can stay in lists while still in use, so style them rather than assuming
        /// they are absent.
        /// </summary>
        bool IsDeleted { get; set; }
    }
}
