/*
 * Turns a TreeListControl's layout into a string and back through an in-memory stream and the
 * control's SaveLayoutToStream and RestoreLayoutFromStream. Every exception is swallowed, so
 * Serialize returns an empty string on any failure and Deserialize returns without reporting one.
 * Null or empty input to Deserialize does nothing.
 */
using System;
using System.IO;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TreeList
{
	public static class TreeListControlExtensions
	{
		public static string Serialize(this TreeListControl self)
		{
			var result = string.Empty;

			using (var mem = new MemoryStream())
			{
				try
				{
					self.SaveLayoutToStream(mem);
					using (var reader = new StreamReader(mem))
					{
						// The save leaves the position at the end; rewinding lets ReadToEnd see
						// the whole layout.
						mem.Seek(0, SeekOrigin.Begin);
						result = reader.ReadToEnd();
					}
				}
				catch (InvalidOperationException)
				{
					// Do nothing
				}
				catch
				{
					// Do nothing
				}
			}

			return result;
		}

		public static void Deserialize(this TreeListControl self, string xml)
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
							// Flush before the rewind, or the restore would read an empty or
							// partial stream.
							writer.Flush();
							mem.Seek(0, SeekOrigin.Begin);
							self.RestoreLayoutFromStream(mem);
						}
					}
					catch (InvalidOperationException)
					{
						// Do nothing
					}
					catch
					{
						// Do nothing
					}
				}
			}
		}
	}
}
