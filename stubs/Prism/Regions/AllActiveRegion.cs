// Stands in for Prism 4 (Microsoft.Practices.Prism.Regions): a named region holding views, of which the active ones are
// shown, and the region kind the parts create, in which each added view is active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A region: its views, the active ones among them, and the behaviours attached to it.
    /// </summary>
    public interface IRegion
    {
        string Name { get; set; }

        IViewsCollection Views { get; }

        IViewsCollection ActiveViews { get; }

        RegionBehaviorCollection Behaviors { get; }

        void Add(object view);

        void Remove(object view);

        void Activate(object view);

        void Deactivate(object view);
    }

    /// <summary>
    /// The views of a region, telling when one comes or goes.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    /// <summary>
    /// A region in which every added view is active until it is deactivated or removed.
    /// </summary>
    public class AllActiveRegion : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();
        private readonly ViewsCollection _activeViews = new ViewsCollection();

        public AllActiveRegion()
        {
            Behaviors = new RegionBehaviorCollection(this);
        }

        public string Name { get; set; }

        public IViewsCollection Views
        {
            get { return _views; }
        }

        public IViewsCollection ActiveViews
        {
            get { return _activeViews; }
        }

        public RegionBehaviorCollection Behaviors { get; private set; }

        public void Add(object view)
        {
            if (_views.Contains(view))
            {
                throw new InvalidOperationException(string.Format("The view is already in region {0}.", Name));
            }

            _views.Add(view);
            _activeViews.Add(view);
        }

        public void Remove(object view)
        {
            CheckContains(view);

            _activeViews.Remove(view);
            _views.Remove(view);
        }

        public void Activate(object view)
        {
            CheckContains(view);

            if (!_activeViews.Contains(view))
            {
                _activeViews.Add(view);
            }
        }

        /// <summary>
        /// Deactivating a view that is in the region drops it from ActiveViews while leaving it in
        /// Views. Prism's AllActiveRegion does otherwise and throws InvalidOperationException on
        /// every call, since its views can never be inactive.
        /// </summary>
        public void Deactivate(object view)
        {
            CheckContains(view);

            _activeViews.Remove(view);
        }

        private void CheckContains(object view)
        {
            if (!_views.Contains(view))
            {
                throw new ArgumentException(string.Format("The view is not in region {0}.", Name), "view");
            }
        }

        private sealed class ViewsCollection : IViewsCollection
        {
            private readonly List<object> _items = new List<object>();

            public event NotifyCollectionChangedEventHandler CollectionChanged;

            public bool Contains(object value)
            {
                return _items.Contains(value);
            }

            public void Add(object view)
            {
                _items.Add(view);
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, view, _items.Count - 1));
            }

            public void Remove(object view)
            {
                int index = _items.IndexOf(view);
                if (index >= 0)
                {
                    _items.RemoveAt(index);
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, view, index));
                }
            }

            public IEnumerator<object> GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
            {
                var handler = CollectionChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }
    }
}
