/*
 * Adds dropped objects to a selection list after first passing the drop to an optional inner drop
 * handler, which alone decides whether a drop is allowed.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels
{
    public class DragDropListViewModel : IDragDropListViewModel, IDropViewModel
    {
        public DragDropListViewModel()
        {
            SelectedItems = new ObservableCollection<object>();
        }

        public ObservableCollection<object> SelectedItems { get; private set; }

        public IDropViewModel DropViewModel { get; set; }

        public void ExecuteDrop(DropObject dropObject)
        {
            if (DropViewModel != null)
            {
                DropViewModel.ExecuteDrop(dropObject);
            }

            // Only drop data that is a sequence of reference-type objects is copied; anything
            // else, including a string or a list of value types, fails this cast and is ignored.
            var objectsToCopy = dropObject.DropData as IEnumerable<object>;
            if (objectsToCopy != null)
            {
                foreach (var copyObject in objectsToCopy)
                {
                    // Contains compares by equality, so an object that is already selected, or
                    // that appears twice in one drop, is added only once.
                    if (!SelectedItems.Contains(copyObject))
                        SelectedItems.Add(copyObject);
                }
            }
        }

        public bool DropAllowed(DropObject dropObject)
        {
            // With no inner handler every drop is refused, although ExecuteDrop would still copy
            // the data if it were called.
            return DropViewModel != null && DropViewModel.DropAllowed(dropObject);
        }

        public bool PlacementAllowed(DropObject dropObject)
        {
            return DropViewModel != null && DropViewModel.DropAllowed(dropObject);
        }
    }
}
