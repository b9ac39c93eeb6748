/*
 * Edits service pattern levels one at a time in the shared entity detail editor, with deletion
 * turned off. After each save it counts the saved entries per index. When every item is saved, it
 * either resets the editor for another addition, reloads the single item left in multi-delete
 * mode, or closes. Otherwise it moves on to the next item.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
	public class ServicePatternLevelDetailEditorViewModel: EntityDetailEditorViewModel<ServicePatternLevel>, IEntityDetailEditorViewModel<ServicePatternLevel>
	{
		public ServicePatternLevelDetailEditorViewModel(
			IUnityContainer container,
			IUserMessageService messageService,
			ICustomLogger logger) :
			base(container, messageService, logger)
		{

		}

		public override bool HasDeletePermission
		{
			get
			{
				return false;
			}
		}

		protected override void GoToNextEntity(object view)
		{
			// The pattern type is captured before the current entry is replaced, so a fresh level
			// can keep it.
			ServicePatternType stored = ((ServicePatternSetLevelViewModel)this._currentItemViewModel).PatternType;
			this._unsavedItemViewModels.Remove(this._currentItemViewModel);

			bool temp;
			// An index is counted only the first time it is saved, except in DeleteMultiple mode,
			// where every call counts.
			if (!this._savedSucceeded.TryGetValue(this._currentItemIndex, out temp) || this.EditorMode == EntityEditorMode.DeleteMultiple)
			{
				this._numItemsSaved = this._numItemsSaved + 1;
				this._savedSucceeded[this._currentItemIndex] = true;
			}

			if (this._numItemsSaved == this.Items.Count)
			{
				if (this.EditorMode == EntityEditorMode.Add)
				{
					// In Add mode the editor starts again on a blank level of the same pattern
					// type, and the counters are reset so the next save begins a new round.
					Items[_currentItemIndex] = new ServicePatternLevel() { PatternType = stored };
					this.Populate(new ObservableCollection<ServicePatternLevel>() { base.CurrentItem });
					this._numItemsSaved = 0;
					this._savedSucceeded.Clear();
				}
				else if (this.EditorMode == EntityEditorMode.DeleteMultiple && this.Items.Count == 1)
				{
					this.Populate(this.Items);
					this._numItemsSaved = 0;
				}
				else
				{
					this.FireRequestClose(view);
				}
			}
			else
			{
				if (CanNavigateNext())
				{
					NavigateNext();
				}
			}
		}
	}
}
