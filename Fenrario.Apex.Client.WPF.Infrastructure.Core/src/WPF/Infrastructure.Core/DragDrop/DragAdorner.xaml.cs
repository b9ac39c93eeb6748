using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
	/// <summary>
	///     Contains a UserControl used to
	///     show the item being dragged during
	///     a drag-drop operation.
	/// </summary>
	public partial class DragAdorner : UserControl
	{
		/// <summary>
		/// Pixels added to both screen coordinates so the popup sits below and to the right of the
		/// cursor, e.g. a cursor at (100, 200) places it at (115, 215).
		/// </summary>
		private static readonly int _cursorOffset = 15;
		private LowLevelInputTool _lowLevelInputTool = new LowLevelInputTool();

		/// <summary>
		///     Constructor
		/// </summary>
		public DragAdorner()
		{
			ViewModel = new DragAdornerViewModel();

			InitializeComponent();
			_lowLevelInputTool.MouseMove += LowLevelMouseMove;
		}

		/// <summary>
		/// The popup opens before capture starts, so the first move event already sees IsOpen as
		/// true.
		/// </summary>
		public void Show()
		{
			// Show the popup
			AdornerPopup.IsOpen = true;

			// Start capturing mouse events
			// so that the adorner follows the mouse
			// as the user drags it.
			_lowLevelInputTool.StartInputCapture();
		}

		public void Hide()
		{
			// Hide the popup
			AdornerPopup.IsOpen = false;

			// Stop the mouse-event capture
			_lowLevelInputTool.StopInputCapture();
		}

		/// <summary>
		/// Returns null if DataContext is later replaced with another type.
		/// </summary>
		public DragAdornerViewModel ViewModel
		{
			get
			{
				return DataContext as DragAdornerViewModel;
			}
			private set
			{
				DataContext = value;
			}
		}

		/// <summary>
		///     Event handler when the mouse has been moved
		///     during a drag operation.  Moves the adorner
		///     with the mouse.
		/// </summary>
		private void LowLevelMouseMove(LowLevelInputTool.LowLevelMouseEventArgs e)
		{
			// Move events that arrive after Hide closes the popup but before capture stops are
			// ignored here.
			if (AdornerPopup.IsOpen)
			{
				System.Drawing.Point pointOnScreen = new System.Drawing.Point();
				pointOnScreen.X = e.PointOnScreen.X + _cursorOffset;
				pointOnScreen.Y = e.PointOnScreen.Y + _cursorOffset;

				LowLevelWindowTool.MoveWindow(AdornerPopup.Child, pointOnScreen);
			}
		}

	}
}
