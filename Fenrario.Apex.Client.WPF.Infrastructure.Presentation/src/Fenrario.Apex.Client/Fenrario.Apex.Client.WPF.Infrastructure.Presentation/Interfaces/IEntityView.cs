using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// This interface represents the skinny view that will be used to render the actual entity view based on the view model behind it.
	/// </summary>
	public interface IEntityView<T> : IResizingAwareView , ICloseableView
	{
		#region "Properties"
		/// <summary>
		/// Gets or sets the view model assisciated with IEntityView.
		/// </summary>
		IEntityViewModel<T> ViewModel { get; set; }
		#endregion
	}
}
