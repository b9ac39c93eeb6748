// Stands in for DevExpress (DevExpress.Xpf.LayoutControl): the layout control, its groups and items. A group stacks
// its children in its orientation; the control writes and reads the visibility of its named children as XML.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace DevExpress.Xpf.LayoutControl
{
	public class LayoutGroup : StackPanel
	{
	}

	public class LayoutControl : LayoutGroup
	{
		public void WriteToXML(XmlWriter xml)
		{
			xml.WriteStartElement("LayoutControl");
			foreach (FrameworkElement child in Children.OfType<FrameworkElement>().Where(c => !string.IsNullOrEmpty(c.Name)))
			{
				xml.WriteStartElement("Item");
				xml.WriteAttributeString("Name", child.Name);
				xml.WriteAttributeString("Visibility", child.Visibility.ToString());
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
		}

		public void ReadFromXML(XmlReader xml)
		{
			while (xml.Read())
			{
				if (xml.NodeType != XmlNodeType.Element || xml.Name != "Item")
					continue;
				FrameworkElement child = Children.OfType<FrameworkElement>().FirstOrDefault(c => c.Name == xml.GetAttribute("Name"));
				Visibility visibility;
				if (child != null && Enum.TryParse(xml.GetAttribute("Visibility"), out visibility))
					child.Visibility = visibility;
			}
		}
	}

	/// <summary>An item of a layout group.</summary>
	public class LayoutItem : ContentControl
	{
	}
}
