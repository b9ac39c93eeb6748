/*
 * Turns a DockLayoutManager's layout into a string and back through an in-memory stream and the
 * control's SaveLayoutToStream and RestoreLayoutFromStream. Serialize first drops auto-hide groups
 * that hold no items, logging a warning for each, then saves the layout and reads the text from
 * the start of the stream. Deserialize ignores null or empty input; otherwise it writes the text,
 * rewinds and restores. An InvalidOperationException in either method is swallowed, so a failed
 * Serialize returns an empty string.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using DevExpress.Xpf.Docking;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.DevExpressDocking
{
	public static class DockLayoutManagerExtensions
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof (DockLayoutManagerExtensions));

		public static string Serialize(this DockLayoutManager self)
		{
			var result = string.Empty;

			using (var mem = new MemoryStream())
			{
				try
				{
					// First prune off the empty autohidegroup.  We will
					// get into an infinite loop in the deserialize if we
					// don't clear these out first.
					var removalGroup = new AutoHideGroupCollection();
					// Empty groups are gathered into a separate collection first, so the live
					// AutoHideGroups collection is not changed while it is being enumerated.
					foreach (var group in self.AutoHideGroups)
					{
						if (group.Items.Count == 0)
						{
							removalGroup.Add(group);
						}
					}

					if (removalGroup.Any())
					{
						_logger.WarnFormat("Found {0} AutoHideGroups to remove", removalGroup.Count);
						foreach (AutoHideGroup group in removalGroup)
						{
							_logger.WarnFormat("Removing AutoHideGroup {0}", group.Name);
							self.AutoHideGroups.Remove(group);
						}
					}

					self.SaveLayoutToStream(mem);
					using (var reader = new StreamReader(mem))
					{
						// SaveLayoutToStream leaves the stream position at the end, so without
						// this rewind ReadToEnd would return an empty string.
						mem.Seek(0, SeekOrigin.Begin);
						result = reader.ReadToEnd();
					}
				}
				catch (InvalidOperationException)
				{
					// Do nothing
				}
			}

			return result;
		}

		public static void Deserialize(this DockLayoutManager self, string xml)
		{
			if (!string.IsNullOrEmpty(xml))
			{
				using (var mem = new MemoryStream())
				{
					try
					{
						using (var writer = new StreamWriter(mem))
						{
							writer.Write(xml);
							writer.Flush();
							// Flush moves the buffered text into the stream before the rewind;
							// without it the restore would read an empty or partial stream.
							mem.Seek(0, SeekOrigin.Begin);
							self.RestoreLayoutFromStream(mem);
						}
					}
					catch (InvalidOperationException)
					{
						// Do nothing
					}
				}
			}
		}
	}
}
