using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
	/// <summary>
	///     View model representing information for the DragAdorner to show, including
	///     information about what is being dragged and whether the current drop
	///     area is valid.
	/// </summary>
	public class DragAdornerViewModel : BaseViewModel
	{
		private bool _isValidDropArea;
		private string _dragContentsDescription;

		/// <summary>
		///     Populates the view model based on information from a
		///     specified drop object.
		/// </summary>
		public void Populate(DropObject dropObject)
		{
			// A null DropData is not IEnumerable and counts as one item. An empty collection
			// counts 0 and gets the multiple-items format, e.g. 3 items format as 3.
			if (dropObject.DropData is IEnumerable)
			{
				int itemCount = 0;

				// The whole sequence is enumerated just to count it.
				foreach (var item in dropObject.DropData as IEnumerable)
				{
					itemCount++;
				}

				if (itemCount == 1)
					DragContentsDescription = ProjectResources.DragAdornerSingleItemCaption;
				else
					DragContentsDescription = string.Format(ProjectResources.DragAdornerMultipleItemsFormat, itemCount);
			}
			else
			{
				DragContentsDescription = ProjectResources.DragAdornerSingleItemCaption;
			}
		}

		/// <summary>
		///     Gets or sets whether the service is over
		///     a valid drop area.  The DragAdorner changes
		///     its appearance to reflect whether the drop
		///     will have a valid result.
		/// </summary>
		public bool IsValidDropArea
		{
			get
			{
				return _isValidDropArea;
			}
			set
			{
				// HandleDragging sets this on every mouse move, so PropertyChanged is raised only
				// on a real change.
				if (_isValidDropArea == value)
					return;

				_isValidDropArea = value;
				OnPropertyChanged("IsValidDropArea");
			}
		}

		/// <summary>
		///     Gets or sets a string describing the contents being dragged,
		///     in terms such as one item, multiple items, etc.
		/// </summary>
		public string DragContentsDescription
		{
			get
			{
				return _dragContentsDescription;
			}
			set
			{
				if (_dragContentsDescription == value)
					return;

				_dragContentsDescription = value;
				OnPropertyChanged("DragContentsDescription");
			}
		}
	}
}
