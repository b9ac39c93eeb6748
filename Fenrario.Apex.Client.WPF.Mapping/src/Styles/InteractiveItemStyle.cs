using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
    /// <summary>
    /// Represents a style for an interactive feature which will return default, rollover, or selected state map item style as required.
    /// </summary>
    public class InteractiveItemStyle : DynamicItemStyle<MapItem>
    {
        /// <returns>Appropriate map item style for the supplied map item state.</returns>
        protected internal override MapItemStyle GetItemStyle(MapItem mapItem)
        {
            // Rollover wins over selection. An unset state style falls through to the next check,
            // and a null DefaultStyle leaves the item undrawn.
            if (mapItem.IsRolledOver && RolloverStyle != null)
                return RolloverStyle;
            if (mapItem.IsSelected && SelectedStyle != null)
                return SelectedStyle;
            return DefaultStyle;
        }

        /// <summary>
        /// The default style that is always displayed when the mouse is not over the feature and the feature is not selected.
        /// </summary>
        public MapItemStyle DefaultStyle { get; set; }

        /// <summary>
        /// The style to display when the feature is selected. (optional)
        /// </summary>
        public MapItemStyle SelectedStyle { get; set; }

        /// <summary>
        /// The style to display when the mouse is over the feature. (optional)
        /// </summary>
        public MapItemStyle RolloverStyle { get; set; }
    }

    /// <summary>
    /// Represents a style for an interactive feature which will return default, rollover, or selected state map item style as required.
    /// </summary>
    public class InteractiveItemStyle<T> : InteractiveItemStyle
        where T : MapItem
    {
        /// <returns>Appropriate map item style for the supplied map item state.</returns>
        protected virtual MapItemStyle GetItemStyle(T mapItem)
        {
            // This calls the MapItem override on InteractiveItemStyle directly, so it does not
            // loop back through the override below.
            return base.GetItemStyle(mapItem);
        }

        /// <returns>Appropriate map item style for the supplied map item state.</returns>
        protected internal override MapItemStyle GetItemStyle(MapItem mapItem)
        {
            // Routes the non-generic entry point to the typed overload so subclasses only override
            // GetItemStyle(T). Items that are not a T arrive there as null.
            return GetItemStyle(mapItem as T);
        }
    }
}
