/*
 * Per-feature state stored in a Feature's Tag. It holds the mappable item, selection and editing
 * flags, and menu items. The map styles draw features whose Selected flag is set on top of the
 * others.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.Common.Mapping.Tools
{
  public class FeatureAttributes
  {
    public FeatureAttributes(IMappable mappableItem, bool selected)
    {
      MappableItem = mappableItem;
      Selected = selected;
    }

    public bool Selected { get; set; }
    public bool Editing { get; set; }
    public IMappable MappableItem { get; set; }
    public Collection<MenuItem> MapMenuItems { get; set; }
  }
}
