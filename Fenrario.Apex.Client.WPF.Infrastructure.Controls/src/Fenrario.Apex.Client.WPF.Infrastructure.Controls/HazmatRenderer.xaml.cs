using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;

using NetworkHazmatTypeFlags = Fenrario.Apex.Client.Common.Core.Models.NetworkHazmatTypeFlags;
using RendererData = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models.RendererData;
using HazmatClassRenderer = Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources.HazmatClassRenderer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
	/// <summary>
	/// Interaction logic for HazmatRenderer.xaml
	/// </summary>
	public partial class HazmatRenderer : UserControl, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls.IHazmatRenderer
	{
		/// <summary>
		/// Initializes a new instance of HazmatRenderer.
		/// </summary>
		public HazmatRenderer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the loaded event of the HazmatRenderer.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">Event information about the event.</param>
		private void HazmatRenderer_Loaded(object sender, RoutedEventArgs e)
		{
			FillTextBlock();
		}

		/// <summary>
		/// Method that re-executes the FillTextBlock method on a change of the DataContext.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached</param>
		/// <param name="e">Event information about the event</param>
		private void HazmatRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Before load, the Loaded handler fills the text, so the work is not done twice.
			if (this.IsLoaded)
			{
				FillTextBlock();
			}
		}

		/// <summary>
		/// Calls the ReverseEnumString method to populate the text of the TextBlock.
		/// </summary>
		private void FillTextBlock()
		{
			// None stays when the DataContext is neither type, giving empty text and no tooltip.
			NetworkHazmatTypeFlags flags = NetworkHazmatTypeFlags.None;
			//the DataContext is either a RendererData object or a HazmatTypeFlags enum property
			if (DataContext is RendererData)
			{
				// A null Value counts as None.
				flags = (NetworkHazmatTypeFlags)((this.DataContext as RendererData)?.Value ?? NetworkHazmatTypeFlags.None);
			}
			else if (DataContext is NetworkHazmatTypeFlags)
			{
				flags = (NetworkHazmatTypeFlags)this.DataContext;
			}

			this.textBlock.Text = ReverseEnumString(flags);
			this.textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
			this.textBlock.ToolTip = (flags != NetworkHazmatTypeFlags.None ? HazmatToolTip(flags) : null);
		}

		/// <summary>
		/// Takes the flags individually, builds a string, 
		/// removes the trailing comma and space, and returns the finished string.
		/// </summary>
		/// <param name="flags">The flags to build the string from.</param>
		/// <returns>The flags enumeration as a string.</returns>
		public static string ReverseEnumString(NetworkHazmatTypeFlags flags)
		{
			// Captions are listed from Class9 down to Class1, e.g. Class3 and Class8 set give the
			// Class8 caption, then ", ", then the Class3 caption. None yields an empty string.
			string flagString=string.Empty;
			if (flags != NetworkHazmatTypeFlags.None)
			{
				if((flags & NetworkHazmatTypeFlags.Class9)>0)
				{
					flagString += HazmatClassRenderer.HazmatClass9Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class8) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass8Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class7) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass7Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class6) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass6Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class5) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass5Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class4) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass4Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class3) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass3Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class2) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass2Caption + ", ";
				}
				if ((flags & NetworkHazmatTypeFlags.Class1) > 0)
				{
					flagString += HazmatClassRenderer.HazmatClass1Caption + ", ";
				}

				// Removes the trailing ", "; TrimEnd also strips any commas or spaces ending the
				// last caption itself.
				flagString = flagString.TrimEnd(new char[] { ',', ' ' });
			}

			return flagString;
		}

		/// <summary>
		/// Takes the flags individually, builds a string with one line per flag, 
		/// removes the trailing line break, and returns the finished string.
		/// </summary>
		/// <param name="flags">The flags to build the string from.</param>
		/// <returns>The flags enumeration as a string.</returns>
		public string HazmatToolTip(NetworkHazmatTypeFlags flags)
		{
			// Same order as ReverseEnumString, one caption per line. None yields an empty string.
			string flagString = string.Empty;
			if (flags != NetworkHazmatTypeFlags.None)
			{
				if((flags & NetworkHazmatTypeFlags.Class9) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass9Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class8) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass8Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class7) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass7Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class6) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass6Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class5) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass5Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class4) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass4Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class3) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass3Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class2) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass2Caption + "\r\n";
				}
				if ((flags & NetworkHazmatTypeFlags.Class1) > 0)
				{
					flagString += HazmatClassRenderer.HazmatTypeFlagsClass1Caption + "\r\n";
				}

				// Removes the last line break along with any trailing CR or LF in the final
				// caption.
				flagString = flagString.TrimEnd(new char[] { '\r', '\n' });
			}

			return flagString;
		}
	}
}
