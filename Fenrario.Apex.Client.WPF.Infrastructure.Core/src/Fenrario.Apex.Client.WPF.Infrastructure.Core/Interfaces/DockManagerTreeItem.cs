/*
 * Data contract classes that describe a docking layout as a tree of items for serialization. The
 * base item carries a type string, a name, and a width and height, each held as a LayoutSize.
 * Subclasses add what one kind of node needs: layout nodes get a splitter flag, orientation and
 * selected tab index; floating items get a location, size and bounding rectangle; auto-hide items
 * get a size and the side they dock to. Only members marked DataMember are serialized.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    [DataContract]
    public class DockManagerTreeItem
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public LayoutSize Width { get; set; }

        [DataMember]
        public LayoutSize Height { get; set; }
    }

    [DataContract]
    public class LayoutTreeItem : DockManagerTreeItem
    {
        /// <summary>
        /// Nullable, so a serialized item can leave the splitter setting unset as well as true or
        /// false.
        /// </summary>
        [DataMember]
        public bool? AllowSplitter { get; set; }

        [DataMember]
        public Orientation Orientation { get; set; }

        [DataMember]
        public int SelectedTabIndex { get; set; }
    }

    [DataContract]
    public class FloatTreeItem : DockManagerTreeItem
    {
        [DataMember]
        public Point FloatLocation { get; set; }

        [DataMember]
        public FloatSize FloatSize { get; set; }

        [DataMember]
        public Rect Boundary { get; set; }
    }

    [DataContract]
    public class AutoHideTreeItem : DockManagerTreeItem
    {
        [DataMember]
        public Size AutoHideSize { get; set; }

        [DataMember]
        public Dock DockType { get; set; }
    }

    [DataContract]
    public class FloatSize
    {
        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }
    }

    [DataContract]
    public class LayoutSize
    {
        [DataMember]
        public double Value { get; set; }

        [DataMember]
        public GridUnitType GridUnit { get; set; }
    }
}
