using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// An interface for Views that host EntityLookupViews.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEntityLookupView<T> where T : DomainEntity
    {
        /// <summary>
        /// Settable, so the host can attach the view model after creating the view.
        /// </summary>
        IEntityLookupViewModel<T> ViewModel { get; set; }
        int InstanceID { get;set; }
    }
}
