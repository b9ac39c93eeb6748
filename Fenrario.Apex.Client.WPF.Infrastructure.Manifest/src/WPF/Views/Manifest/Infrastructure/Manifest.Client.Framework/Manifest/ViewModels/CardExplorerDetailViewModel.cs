/*
 * Shows the entity of the currently displayed tree node as a one-item Items collection. Assigning
 * a different DisplayedNode clears Items and adds that node's item cast to T.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CardExplorerDetailViewModel<T> : IExplorerDetailViewModel where T : DomainEntity
    {
        private IDataTreeNode _displayedNode;

        public CardExplorerDetailViewModel()
        {
            Items = new ObservableCollectionEx<T>();
        }

        public ObservableCollectionEx<T> Items { get; set; }

        private void HandleDisplayedNodeChanged()
        {
            Items.Clear();
            if (DisplayedNode != null)
            {
                // The as-cast gives null when the node's item is not a T, so Items then holds a
                // single null entry.
                Items.Add(DisplayedNode.Item as T);
            }
        }

        public IDataTreeNode DisplayedNode
        {
            get
            {
                return _displayedNode;
            }
            set
            {
                // Assigning the same node again does not rebuild Items.
                if (_displayedNode != value)
                {
                    _displayedNode = value;
                    HandleDisplayedNodeChanged();
                }
            }
        }

        /// <summary>
        /// Plain settable properties that this class never reads.
        /// </summary>
        public IDataStore DataStore { get; set; }
        public CannedViewConfigurationArgs CannedViewConfigurationArgs { get; set; }
    }
}
