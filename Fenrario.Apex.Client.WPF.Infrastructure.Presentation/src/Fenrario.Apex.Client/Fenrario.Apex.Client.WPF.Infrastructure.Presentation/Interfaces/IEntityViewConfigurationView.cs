using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// An interface used to define the workflow of maintaining views. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEntityViewConfigurationView<T> : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        #region Properties

        /// <summary>
        /// Settable. T ties the view to IEntityViewConfigurationViewModel&lt;T&gt; and so to
        /// EntityViewConfiguration&lt;T&gt;.
        /// </summary>
        IEntityViewConfigurationViewModel<T> ViewModel { get; set; }

        #endregion
    }
}
