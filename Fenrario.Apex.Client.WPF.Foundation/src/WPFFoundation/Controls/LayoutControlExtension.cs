using DevExpress.Xpf.LayoutControl;
using System;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
  /// <summary>
  /// Extension object to LayoutControl
  /// </summary>
  public static class LayoutControlExtension
  {
    /// <summary>
    /// Serialize an XAML layout control to an XML string
    /// </summary>
    /// <param name="self">The layout control to serialize</param>
    /// <returns>The XML serialized string, or a blank string if there was an error</returns>
    public static string Serialize(this LayoutControl self)
    {
      string lResult = string.Empty;

      // Errors are not rethrown. The caller gets whatever lResult held when the failure happened,
      // which is empty if it happened before decoding.
      try
      {
        using (System.IO.MemoryStream lStreamValue = new System.IO.MemoryStream())
        {
          using (System.Xml.XmlTextWriter lXml = new System.Xml.XmlTextWriter(lStreamValue, System.Text.Encoding.UTF8))
          {
            lXml.Namespaces = true;

            self.WriteToXML(lXml);

          }
          // The writer is disposed first, which flushes it. GetBuffer returns the whole underlying
          // array, including unused bytes past Length, and the UTF-8 writer emits a byte order
          // mark. Trimming to the first '<' and last '>' removes both.
          lResult = System.Text.Encoding.UTF8.GetString(lStreamValue.GetBuffer());
          lResult = lResult.Substring(lResult.IndexOf(System.Convert.ToChar("<", System.Globalization.CultureInfo.CurrentCulture)));
          lResult = lResult.Substring(0, lResult.LastIndexOf(System.Convert.ToChar(">", System.Globalization.CultureInfo.CurrentCulture)) + 1);
        }
      }
      catch (Exception)
      {
      }

      return lResult;            
    }

    /// <summary>
    /// Deserialize an XAML layout control from an XML string
    /// </summary>
    /// <param name="self">The layout control to deserialize</param>
    /// <param name="xml">XML text to serialize to the layout control</param>
    public static void Deserialize(this LayoutControl self, string xml)
    {
      // Null or empty XML leaves the control unchanged.
      if (!string.IsNullOrEmpty(xml))
      {
        try
        {
          using (System.IO.StringReader lStreamValue = new System.IO.StringReader(xml))
          {
            using (System.Xml.XmlTextReader lXml = new System.Xml.XmlTextReader(lStreamValue))
            {
              // Any DTD in the input makes the reader throw, and the catch below absorbs it,
              // leaving the control as ReadFromXML left it.
              lXml.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
              self.ReadFromXML(lXml);
            }

          }
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
