using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Detail editor for custom entity properties. Once every item is saved, it resets for the next
    /// add or the next single edit, or it closes.
    /// </summary>
    public class CustomEntityDetailEditorViewModel : EntityDetailEditorViewModel<CustomEntityPropertyMetaData>, IEntityDetailEditorViewModel<CustomEntityPropertyMetaData>
    {
        public CustomEntityDetailEditorViewModel(IUnityContainer container, IUserMessageService messageService, ICustomLogger logger) : base(container, messageService, logger)
        {
        }

        protected override void GoToNextEntity(object view)
        {
            // Remove last edited ViewModel from unsaved ViewModels
            _unsavedItemViewModels.Remove(_currentItemViewModel);

            // Counts each index once, so saving the same item again does not inflate
            // _numItemsSaved.
            if (!_savedSucceeded.ContainsKey(_currentItemIndex))
            {
                _numItemsSaved = _numItemsSaved + 1;
                _savedSucceeded[_currentItemIndex] = true;
            }
            _currentItemViewModel.EntitySaved = true;

            if (_numItemsSaved == Items.Count)
            {
                if (EditorMode == EntityEditorMode.CreateMultiple)
                {
                    // To keep it simple: For an Add once all attributes have been collected we just return an empty item to be populated again
                    var returnItem = new CustomEntityPropertyMetaData();
                    // Carries the entity type and calculated flag over to the blank item, so the
                    // next property stays on the same entity.
                    returnItem.EntityTypeName = CurrentItem.EntityTypeName;
                    returnItem.IsCalculated = CurrentItem.IsCalculated;
                    Items[_currentItemIndex] = returnItem;

                    Populate(new ObservableCollection<CustomEntityPropertyMetaData>() {CurrentItem});

                    // Counters reset after repopulating so the next batch starts from zero.
                    _numItemsSaved = 0;
                    _savedSucceeded.Clear();
                }
                else if (EditorMode == EntityEditorMode.Edit && Items.Count == 1)
                {
                    // To keep it simple: For an Edit with only a single Attribute to edit we just repopulate with the updated CustomEntityProperty
                    Populate(Items);
                    _numItemsSaved = 0;
                    _savedSucceeded.Clear();
                }
                else
                {
                    // Any other mode, or an edit of several items, closes the editor once all
                    // items are saved.
                    FireRequestClose(view);
                }
            }
            else
            {
                // Advance to next unsaved item
                if (CanNavigateNext())
                {
                    // If no next item is available, the editor stays on the current one.
                    NavigateNext();
                }
            }
        }
    }
}
