using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// This interface specifies a type of content for
    /// an EntityLookupView.  Instead of a blank ContentControl,
    /// you can add a ContentView that implements
    /// this interface in your own project that defines
    /// the display of the lookup viewmodel.  This might
    /// be useful if you want to add settings buttons
    /// to the lookup or change the look of the grid.
    /// </summary>
    /// 
    public interface IEntityLookupContentView
    {
        /// <summary>
        /// A FrameworkElement implementer satisfies this with its inherited DataContext.
        /// </summary>
        object DataContext { get; set; }

        /// <summary>
        /// Generic method, so one content view can accept grid controls for any DomainEntity type.
        /// </summary>
        void SetGridControl<T>( EntityGridControl<T> gridControl ) where T : Common.Core.Models.DomainEntity;
    }
}
