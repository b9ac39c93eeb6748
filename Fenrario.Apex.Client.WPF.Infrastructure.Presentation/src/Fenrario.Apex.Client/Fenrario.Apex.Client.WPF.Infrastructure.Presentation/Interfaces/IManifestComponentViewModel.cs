/*
 * Contract for a node in a tree of manifest components. It holds expansion and selection state, a
 * mapped flag, a parent link, child lookup and deletion, an icon, and an event raised when the
 * mapped value changes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using System;
using System.Drawing;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IManifestComponentViewModel
    {
        #region Properties

        bool IsExpanded { get; set; }
        bool IsSelected { get; set; }
        /// <summary>
        /// This is a nullable bool, so besides true and false it may hold null.
        /// </summary>
        bool? IsMapped { get; set; }
        bool ChildItemsRetrieved { get; set; }
        string ChildCountDescriptor { get; }
        string Descriptor { get; }
        long EntityKey { get; set; }
        IManifestComponentViewModel ParentViewModel { get; set; }

        #endregion

        IManifestComponentViewModel GetChildViewModel(DomainEntity child);

        Bitmap ImageIcon { get; }

        event EventHandler<IsMappedValueChangedEventArgs> IsMappedValueChanged;

        void DeleteChildren();
    }
}
