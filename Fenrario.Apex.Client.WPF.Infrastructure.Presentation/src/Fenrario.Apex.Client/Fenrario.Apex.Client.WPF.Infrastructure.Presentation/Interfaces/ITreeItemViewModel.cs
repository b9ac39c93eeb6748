using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// ParentNode and Items are both settable, so this interface does not keep the parent and child
	/// links consistent with each other.
	/// </summary>
	public interface ITreeItemViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Gets or sets the key for this item
		/// </summary>
		object Key { get; set; }


		/// <summary>
		/// Gets or sets the title for this view model item.
		/// </summary>
		string Title { get; set; }

		/// <summary>
		/// Gets or sets the value for this item.
		/// </summary>
		object Value { get; set; }

		/// <summary>
		/// Gets or sets a boolean indicating whether this item should be enabled or not.
		/// </summary>
		bool IsEnabled { get; set; }

		/// <summary>
		/// Gets or sets a boolean indicating whether this item should be selected or not.
		/// </summary>
		bool IsSelected { get; set; }

		/// <summary>
		/// Gets or sets the font weight for the associated this item.
		/// </summary>
		FontWeight FontWeight { get; set; }

		/// <summary>
		/// Gets or sets the parent node for this item.
		/// </summary>
		ITreeItemViewModel ParentNode { get; set; }

		/// <summary>
		/// Gets or sets the list of child items for this item.
		/// </summary>
		ObservableCollection<ITreeItemViewModel> Items { get; set; }

		/// <summary>
		/// The key is typed object, so whether a key matches depends on the equality comparison the
		/// implementation uses.
		/// </summary>
		bool SelectItemByKey(object key);
	}
}
