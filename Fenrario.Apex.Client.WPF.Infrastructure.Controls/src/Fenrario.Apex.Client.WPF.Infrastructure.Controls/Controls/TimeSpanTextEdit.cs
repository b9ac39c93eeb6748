using System.Linq;
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors.EditStrategy;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
	/// <summary>
	/// Represents a customized TextEdit which allows you to set a "lock selection updates" flag in it.
	/// This is used in conjunction with TimeSpanEdit.
	/// </summary>
	public class TimeSpanTextEdit : TextEdit
	{
		public bool LockSelectionUpdates { get; set; }
		// Have to revert to old behavior for validation since it may wipe out the custom editor stuff that prevents SelectionLength from progressing
		protected override EditStrategyBase CreateEditStrategy()
		{
			return new CustomTimeSpanTextEditStrategy(this);
		}
		public override bool DoValidate()
		{
			LockSelectionUpdates = true;
			// The flag is raised only around base validation, so text rewritten during it keeps
			// the current selection.
			bool success = base.DoValidate();
			LockSelectionUpdates = false;
			return success;
		}
	}
	/// <summary>
	/// Represents an edit strategy which allows an editor to check for a "lock selection updates" flag before updating
	/// its' selection start/length, which in turn prevents them from being changed when a validate is called from
	/// an outside source, by forcing it to set the edit text (instead of completely revalidating it).
	/// 
	/// Specifically used for the TimeSpanEdit.
	/// </summary>
	public class CustomTimeSpanTextEditStrategy : TextEditStrategy
	{
		public CustomTimeSpanTextEditStrategy(TextEditBase editor)
			: base(editor)
		{ }
		/// <summary>
		/// Only works with a TimeSpanTextEdit; any other editor makes this cast throw
		/// InvalidCastException.
		/// </summary>
		internal TimeSpanTextEdit CustomEditor { get { return (TimeSpanTextEdit)(Editor); } }

		protected override void UpdateEditCoreTextInternal(string displayText)
		{
			if (CustomEditor.LockSelectionUpdates)
			{
				if (!SkipEditCoreDisplayTextUpdate(displayText))
				{
					// While locked, the display text goes straight into the edit box instead of
					// through the base update, so selection start and length stay put.
					EditBox.EditValue = displayText;
				}
			}
			else
			{
				base.UpdateEditCoreTextInternal(displayText);
			}
		}
		public override void PreviewMouseDown(MouseButtonEventArgs e)
		{
			// Mouse presses run with the flag raised, for the same reason as DoValidate.
			CustomEditor.LockSelectionUpdates = true;
			base.PreviewMouseDown(e);
			CustomEditor.LockSelectionUpdates = false;
		}
		public override void PreviewMouseUp(MouseButtonEventArgs e)
		{
			CustomEditor.LockSelectionUpdates = true;
			base.PreviewMouseUp(e);
			CustomEditor.LockSelectionUpdates = false;
		}
	}
}
