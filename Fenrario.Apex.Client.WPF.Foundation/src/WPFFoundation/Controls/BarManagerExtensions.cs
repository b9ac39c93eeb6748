/*
 * Converts a BarManager's layout to and from an XML string through in-memory streams. Before
 * saving, GetLayoutXML records each bar's Visible value and each button link's IsVisible value as
 * overwriting runtime customizations, so the saved layout carries the current visibility. Both
 * methods set the serialization ID from the manager's Name, so saving and restoring key on the
 * same name. RestoreLayoutFromXML sets the main menu's links aside during the restore and puts
 * them back afterwards, and it makes Caption resets use the default mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Serialization;
using System.IO;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Defines a set of extension methods for the DevExpress.Xpf.Bars.BarManager object.
    /// </summary>
    public static class BarManagerExtensions
    {
        /// <summary>
        /// Returns the serialized layout of a BarManager as a string.
        /// </summary>
        /// <param name="self">The BarManager object.</param>
        /// <returns>String containing the serialized layout of the BarManager.</returns>
        public static string GetLayoutXML(this BarManager self)
        {
            string layout = String.Empty;
            
            // RestoreLayoutFromXML sets the ID the same way, so a layout saved here is read back
            // under the same Name.
            DXSerializer.SetSerializationID(self, self.Name);
            foreach (Bar bar in self.Bars)
            {

                // Records the bar's current visibility as a customization with Overwrite set, so
                // the saved layout stores the value the bar has now.
                RuntimePropertyCustomization customBar = new RuntimePropertyCustomization(bar);
                customBar.PropertyName = "Visible";
                customBar.NewValue = bar.Visible;
                customBar.Overwrite = true;
                
                self.RuntimeCustomizations.Add(customBar);
                customBar.Apply(false);

                foreach (BarItemLinkBase barItemLink in bar.ItemLinks)
                {
                    // Only BarButtonItemLink links get their IsVisible recorded; other link types
                    // are left as they are.
                    if (barItemLink is BarButtonItemLink)
                    {
                        RuntimePropertyCustomization customBarItemLink = new RuntimePropertyCustomization(barItemLink);
                        customBarItemLink.PropertyName = "IsVisible";
                        customBarItemLink.NewValue = barItemLink.IsVisible;
                        customBarItemLink.Overwrite = true;
                
                        self.RuntimeCustomizations.Add(customBarItemLink);
                        customBarItemLink.Apply(false);
                    }
                }
            }

            using (MemoryStream layoutStream = new MemoryStream())
            {
                using (var layoutStreamReader = new StreamReader(layoutStream))
                {
                    self.SaveLayoutToStream(layoutStream);
                    // SaveLayoutToStream leaves the position at the end, so the stream is rewound
                    // before the reader reads it back as text.
                    layoutStream.Seek(0, SeekOrigin.Begin);
                    layout = layoutStreamReader.ReadToEnd();

                    return layout;
                }
            }
        }

        /// <summary>
        /// Restores the layout of a BarManager from the serialized XML provided.
        /// </summary>
        /// <param name="self"></param>
        /// <param name="layout">The serialized XML string.</param>
        public static void RestoreLayoutFromXML(this BarManager self, string layout)
        {
            DXSerializer.SetSerializationID(self, self.Name);
            
            // Capture the main menu contents and restore them after the layout has been restored.
            List<BarItemLinkBase> menuItemLinks = null;
            // A main-menu bar's links are copied to a list and then cleared, so the restored
            // layout cannot change the menu's contents.
            foreach (Bar bar in self.Bars)
            {
                if (bar.IsMainMenu)
                {
                    menuItemLinks = bar.ItemLinks.ToList();
                    bar.ItemLinks.Clear();                 
                }
                // The handler runs whenever the serializer resets a property on this bar.
                bar.AddHandler(DXSerializer.ResetPropertyEvent, new ResetPropertyEventHandler(barItem_ResetProperty));
            }

            using(MemoryStream layoutStream = new MemoryStream())
            {
                using(var layoutStreamWriter = new StreamWriter(layoutStream))
                {
                    layoutStreamWriter.Write(layout);
                    // Flush pushes the writer's buffered text into the MemoryStream; without it
                    // the stream could still be empty when it is rewound and read.
                    layoutStreamWriter.Flush();
                    layoutStream.Seek(0, SeekOrigin.Begin);
                    self.RestoreLayoutFromStream(layoutStream);
                }
            }
            // menuItemLinks stays null when no bar is a main menu, and nothing is put back.
            if (menuItemLinks != null)
            {
                foreach (Bar bar in self.Bars)
                {
                    if (bar.IsMainMenu)
                    {
                        // Drops any links the restored layout placed in the main menu, then
                        // re-adds the captured links in their original order; only the first
                        // main-menu bar found is refilled.
                        bar.ItemLinks.Clear();
                        foreach (BarItemLinkBase menuItemLink in menuItemLinks)
                        {
                            bar.ItemLinks.Add(menuItemLink);
                        }
                        break;
                    }
                }
            }
        }

        static void barItem_ResetProperty(object sender, ResetPropertyEventArgs e)
        {
            // Only Caption resets are switched to ResetPropertyMode.Default; every other property
            // keeps the mode the serializer chose.
            if (e.DependencyProperty == Bar.CaptionProperty)
                e.ResetPropertyMode = ResetPropertyMode.Default;
        }
    }
}
