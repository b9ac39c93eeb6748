/*
 * Captures where one docking item sits so it can be saved as a data contract and sorted by Index.
 * The constructor first classifies the item as floating, auto-hidden or docked in a layout, and
 * that choice decides which parent information is recorded: a single float group, a single
 * auto-hide group, or the whole chain of layout groups above the item. It then copies the item's
 * own height, width, float size and header container name. CreateParentageTree reads
 * PerspectiveType, so the classification has to happen before it.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Windows;

    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Grid;

    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

    [DataContract]
    public class DockManagerAwareViewPerspective : IDockManagerAwareViewPerspective, IViewPerspective, IComparable
    {
        #region Fields

        /// <summary>
        /// Backing field left null until first read; the property getter creates it.
        /// </summary>
        private IList<LayoutTreeItem> _layoutParentageTree;

        #endregion

        #region Con(De)structors

        public DockManagerAwareViewPerspective(int index, string identifier, string regionName, Type viewType, BaseLayoutItem item)
        {
            this.Index = index;
            this.Identifier = identifier;
            this.RegionName = regionName;
            // Kept as the assembly-qualified name string so the type serializes as plain text and
            // can be resolved again with Type.GetType.
            this.ViewType = viewType.AssemblyQualifiedName;

            // Floating is tested first, so an item that is both floating and auto-hidden is
            // classed as Float; only an item that is neither becomes Layout.
            if (item.IsFloating)
            {
                this.PerspectiveType = DockManagerAwareViewPerspectiveType.Float;
            }
            else if (item.IsAutoHidden)
            {
                this.PerspectiveType = DockManagerAwareViewPerspectiveType.AutoHide;
            }
            else
            {
                this.PerspectiveType = DockManagerAwareViewPerspectiveType.Layout;
            }

            // Has to follow the classification above, because it branches on PerspectiveType.
            CreateParentageTree(item);

            SetLayoutProperties(item);
        }

        #endregion

        #region Properties

        [DataMember]
        public int Index { get; private set; }

        #region IDockManagerAwareViewPerspective Members

        [DataMember]
        public DockManagerAwareViewPerspectiveType PerspectiveType { get; private set; }

        [DataMember]
        public IList<LayoutTreeItem> LayoutParentageTree
        {
            // Creating the list on demand means a deserialized instance, whose constructor is not
            // run, still returns an empty list instead of null.
            get { return _layoutParentageTree ?? (_layoutParentageTree = new List<LayoutTreeItem>()); }
            set { _layoutParentageTree = value; }
        }

        [DataMember]
        public FloatTreeItem FloatParentTreeItem { get; set; }

        [DataMember]
        public AutoHideTreeItem AutoHideParentTreeItem { get; set; }

        [DataMember]
        public LayoutSize Height { get; private set; }

        [DataMember]
        public LayoutSize Width { get; private set; }

        [DataMember]
        public FloatSize FloatSize { get; private set; }

        [DataMember]
        public string HeaderBarContainerControlName { get; private set; }

        [DataMember]
        public string Identifier { get; private set; }

        [DataMember]
        public string RegionName { get; private set; }

        [DataMember]
        public string ViewType { get; private set; }

        #endregion

        #endregion

        #region IComparable Members

        /// <summary>
        /// Orders by Index alone. Equal indexes, null, or any object that is not a
        /// DockManagerAwareViewPerspective all give 0. For example, Index 3 against Index 5 returns
        /// -1.
        /// </summary>
        public int CompareTo(object otherObj)
        {
            var otherView = otherObj as DockManagerAwareViewPerspective;
            if (otherView != null)
            {
                if (this.Index > otherView.Index)
                {
                    return 1;
                }

                if (this.Index < otherView.Index)
                {
                    return -1;
                }
            }

            return 0;
        }

        #endregion

        #region Implementation

        private void CreateParentageTree(BaseLayoutItem item)
        {
            if (this.PerspectiveType == DockManagerAwareViewPerspectiveType.Float)
            {
                // If the parent is not a FloatGroup, nothing is recorded and FloatParentTreeItem
                // stays null; the layout chain is not built for floating items either.
                var floatGroup = item.Parent as FloatGroup;
                if (floatGroup != null)
                {
                    FloatParentTreeItem = new FloatTreeItem
                    {
                        Type = floatGroup.GetType().Name,
                        Name = floatGroup.Name,
                        FloatLocation = floatGroup.FloatLocation,
                        Height = floatGroup.ItemHeight.ConvertToLayoutSize(),
                        Width = floatGroup.ItemWidth.ConvertToLayoutSize(),
                        FloatSize = new FloatSize
                        {
                            Height = floatGroup.FloatSize.Height,
                            Width = floatGroup.FloatSize.Width
                        },
                        Boundary = (Rect)floatGroup.GetValue(DocumentPanel.RestoreBoundsProperty)
                    };
                    return;
                }
            }
            else if (this.PerspectiveType == DockManagerAwareViewPerspectiveType.AutoHide)
            {
                // As with the float case, a parent of any other type leaves AutoHideParentTreeItem
                // null.
                var autoHideGroup = item.Parent as AutoHideGroup;
                if (autoHideGroup != null)
                {
                    AutoHideParentTreeItem = new AutoHideTreeItem
                    {
                        Type = autoHideGroup.GetType().Name,
                        Name = autoHideGroup.Name,
                        Height = autoHideGroup.ItemHeight.ConvertToLayoutSize(),
                        Width = autoHideGroup.ItemWidth.ConvertToLayoutSize(),
                        AutoHideSize = autoHideGroup.AutoHideSize,
                        DockType = autoHideGroup.DockType
                    };
                    return;
                }
            }
            else
            {
                // Walks from the immediate parent up to the root. Each group is inserted at
                // position 0, so the finished list runs root first and ends with the immediate
                // parent. For example, an item in a TabGroup inside a root LayoutGroup gives [root
                // LayoutGroup, TabGroup].
                LayoutGroup parent = item.Parent;

                while (parent != null)
                {
                    var parentItem = new LayoutTreeItem
                    {
                        Type = parent.GetType().Name,
                        Name = parent.Name,
                        Height = parent.ItemHeight.ConvertToLayoutSize(),
                        Width = parent.ItemWidth.ConvertToLayoutSize(),
                        AllowSplitter = parent.AllowSplitters,
                        Orientation = parent.Orientation,
                        SelectedTabIndex = parent.SelectedTabIndex
                    };
                    LayoutParentageTree.Insert(0, parentItem);

                    parent = parent.Parent;
                }
            }
        }

        private void SetLayoutProperties(BaseLayoutItem item)
        {
            // The item's own sizes are stored for all three perspective types, so a docked item
            // also carries its float size.
            Height = item.ItemHeight.ConvertToLayoutSize();
            Width = item.ItemWidth.ConvertToLayoutSize();
            FloatSize = new FloatSize { Height = item.FloatSize.Height, Width = item.FloatSize.Width };
            HeaderBarContainerControlName = item.HeaderBarContainerControlName;
        }
        #endregion
    }
}
