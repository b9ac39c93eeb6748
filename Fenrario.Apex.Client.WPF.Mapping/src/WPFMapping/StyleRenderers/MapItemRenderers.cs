/*
 * Turns map items carried on ThinkGeo features into drawing calls by choosing which MapItemStyle
 * objects draw each item. SingleItemRenderer draws one assigned MapItem and ignores the features
 * it is given. MapItemRenderer walks every feature whose Tag is a MapItem, gives it a draw order,
 * and skips shapes already drawn in the same pass by checking the overlay's ShapeIdCache. It takes
 * styles from the item, from the overlay's render priority or from the parent MapItemLayer. Both
 * renderers report "Label" as their only required column.
 */
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Feature = ThinkGeo.MapSuite.Core.Feature;
using GeoCanvas = ThinkGeo.MapSuite.Core.GeoCanvas;
using SimpleCandidate = ThinkGeo.MapSuite.Core.SimpleCandidate;
using Style = ThinkGeo.MapSuite.Core.Style;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Mapping.StyleRenderers
{
	internal class SingleItemRenderer : Style
	{
		private readonly List<MapItemStyle> _itemStyles = new List<MapItemStyle>();

		internal void AddStyle(MapItemStyle itemStyle)
		{
			_itemStyles.Add(itemStyle);
		}

		internal IOverlay ParentOverlay { get; set; }

		internal MapItem MapItem { get; set; }

		/// <summary>
		/// Nothing is drawn until MapItem is set. An item's OverrideStyle replaces every style
		/// added through AddStyle; otherwise the added styles draw in the order they were added.
		/// </summary>
		protected override void DrawCore(System.Collections.Generic.IEnumerable<Feature> features, 
            GeoCanvas canvas, 
            Collection<SimpleCandidate> labelsInThisLayer, 
            Collection<SimpleCandidate> labelsInAllLayers)
		{
			if (MapItem == null)
			{
				return;
			}

			if (MapItem.OverrideStyle != null)
			{
				MapItem.OverrideStyle.Draw(MapItem, canvas, labelsInThisLayer, labelsInAllLayers);
				return;
			}

			foreach (var itemStyle in _itemStyles)
			{
				itemStyle.Draw(MapItem, canvas, labelsInThisLayer, labelsInAllLayers);
			}
		}

		private static readonly Collection<string> _columnNames = new Collection<string>(new[] { "Label" });

		protected override Collection<string> GetRequiredColumnNamesCore()
		{
			return _columnNames;
		}
	}

	internal class MapItemRenderer : Style
	{
		private readonly IMapItemOverlay _parentOverlay;
		private readonly MapItemState _itemState;

		internal MapItemRenderer(IMapItemOverlay parentOverlay, MapItemState itemState)
		{
			_parentOverlay = parentOverlay;
			_itemState = itemState;
		}

		protected override void DrawCore(System.Collections.Generic.IEnumerable<Feature> features, 
            GeoCanvas canvas, 
            Collection<SimpleCandidate> labelsInThisLayer, 
            Collection<SimpleCandidate> labelsInAllLayers)
		{
			var parentLayer = _parentOverlay.ParentLayer as MapItemLayer;

			// The overlay's DrawOrder goes into the bits from 24 upward, and the lower bits count
			// items within this pass. With DrawOrder 2 the first item drawn gets 33554432 and the
			// next gets 33554433.
			var drawOrder = _parentOverlay.DrawOrder << 24;

			foreach (var feature in features)
			{
				var mapItem = feature.Tag as MapItem;

				// ShapeIsCached also records the ShapeId, so when several items share a nonzero
				// ShapeId only the first one met in this pass is drawn.
				if (mapItem != null && !ShapeIsCached(mapItem))
				{
					mapItem.SetDrawOrder(_itemState, drawOrder++);

					// Style lookup stops at the first source that applies: the item's
					// OverrideStyle, then its cached default or selected styles when the overlay's
					// priority is Foreground or Selection, then the layer's styles for the item's
					// runtime type, then the layer's DefaultStyle. An item that matches none of
					// these is not drawn.
					if (mapItem.OverrideStyle != null)
					{
						var renderStyle = GetItemRenderStyle(mapItem.OverrideStyle);

						if (renderStyle != null)
						{
							renderStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
						}
						continue;
					}

					if (_parentOverlay.RenderPriority == OverlayRenderPriority.Foreground && mapItem.DefaultCachedStyles != null)
					{
						foreach (var cachedStyle in mapItem.DefaultCachedStyles)
						{
							var renderStyle = GetItemRenderStyle(cachedStyle);

							if (renderStyle != null)
							{
								renderStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
							}
						}
						continue;
					}

					if (_parentOverlay.RenderPriority == OverlayRenderPriority.Selection && mapItem.SelectedCachedStyles != null)
					{
						foreach (var cachedStyle in mapItem.SelectedCachedStyles)
						{
							var renderStyle = GetItemRenderStyle(cachedStyle);

							if (renderStyle != null)
							{
								renderStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
							}
						}
						continue;
					}

					var itemStyle = parentLayer.GetItemStyleForType(mapItem.GetType());
					if (itemStyle != null)
					{
						foreach (var style in itemStyle)
						{
							var renderStyle = GetItemRenderStyle(style);

							if (renderStyle != null)
							{
								renderStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
							}
						}
						continue;
					}

					if (parentLayer.DefaultStyle != null)
					{
						var renderStyle = GetItemRenderStyle(parentLayer.DefaultStyle);

						if (renderStyle != null)
						{
							renderStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
						}
						continue;
					}
				}
			}
			// Clearing the cache after the loop limits the duplicate-shape check to a single draw
			// pass.
			if (_parentOverlay.ShapeIdCache != null)
			{
				_parentOverlay.ShapeIdCache.Clear();
			}
		}

		private static readonly Collection<string> _columnNames = new Collection<string>(new[] { "Label" });

		protected override Collection<string> GetRequiredColumnNamesCore()
		{
			return _columnNames;
		}

		/// <summary>
		/// In the Normal state an InteractiveItemStyle is swapped for its DefaultStyle, which may
		/// be null and is then skipped by the caller. In other states, and for any other style, the
		/// style is used as given.
		/// </summary>
		private MapItemStyle GetItemRenderStyle(MapItemStyle itemStyle)
		{
			if (_itemState == MapItemState.Normal && itemStyle is InteractiveItemStyle)
			{
				return (itemStyle as InteractiveItemStyle).DefaultStyle;
			}
			else
			{
				return itemStyle;
			}
		}

		/// <summary>
		/// Returns true when the id was already seen; otherwise it adds the id and returns false.
		/// Items in the Selected state, items with ShapeId 0 and overlays without a cache are never
		/// treated as cached.
		/// </summary>
		private bool ShapeIsCached(MapItem mapItem)
		{
			if (_parentOverlay.ShapeIdCache != null && _itemState != MapItemState.Selected && mapItem.ShapeId != 0)
			{
				if (_parentOverlay.ShapeIdCache.Contains(mapItem.ShapeId))
				{
					return true;
				}
				else
				{
					_parentOverlay.ShapeIdCache.Add(mapItem.ShapeId);
				}
			}
			return false;
		}
	}
}
