/*
 * Loads and merges XML settings files that share one file name, searching from a starting
 * directory up through each of its parents. The file found nearest the starting directory becomes
 * the base document. For each file found further up, elements whose path below the root element is
 * missing from the base are copied in. Existing values are never overwritten, so nearer files win.
 * The generic Read then saves the merged document to memory and deserializes it with
 * XmlSerializer, using the settings type's name as the root element name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Fenrario.Base.IO
{
	public class ConfigurationReader
	{
		public SettingsType Read<SettingsType>(string filename, string startingDirectory)
		{
			var type=typeof (SettingsType);
			var xmlDocument=Read(filename,startingDirectory,type.Name);
			using (var stream=new MemoryStream())
			{
				xmlDocument.Save(stream);
				// Saving leaves the stream positioned at its end, so it must be rewound before the
				// serializer reads it.
				stream.Seek(0, SeekOrigin.Begin);
				var serializer=new XmlSerializer(type);
				using (var reader=new StreamReader(stream))
				{
					return (SettingsType) serializer.Deserialize(reader);
				}
			}
		}

		public XmlDocument Read(string filename, string startingDirectory, string xmlRoot)
		{
			var directoriesWithConfigFiles=GetDirectoriesWithConfigFiles(filename,startingDirectory);
			if (!directoriesWithConfigFiles.Any())
			{
				// Raised when no directory between the start and the filesystem root holds the
				// file.
				throw new InvalidOperationException("No configuration files found:"+startingDirectory);
			}
			return MergeConfigFiles(filename,directoriesWithConfigFiles,xmlRoot);
		}

		static XmlDocument MergeConfigFiles(string filename, IEnumerable<string> directoriesWithConfigFiles, string xmlRoot)
		{
			XmlDocument possiblyModifiedDocument=null;
			XmlNode parentOfPossiblyModifiedDocument=null;
			// The descendant axis finds the root element at any depth, not only at the top of the
			// document.
			var rootPath=string.Format("//{0}",xmlRoot);
			foreach (var directory in directoriesWithConfigFiles)
			{
				var document=new XmlDocument();
				document.Load(Path.Combine(directory,filename));
				// The first file in the list, which is the nearest one, is taken as is and
				// receives everything merged from later files.
				if (possiblyModifiedDocument == null)
				{
					possiblyModifiedDocument = document;
					parentOfPossiblyModifiedDocument = document.SelectSingleNode(rootPath);
				}
				else
				{
					var sourceRoot = document.SelectSingleNode(rootPath);
					// Nodes come back in document order, so a missing parent is imported before
					// its children are reached. Because the parent is imported as a deep copy, its
					// children then already exist and are skipped.
					foreach (XmlNode node in document.SelectNodes(string.Format("{0}//*",rootPath)))
					{
						// Paths use element names only, so the lookup matches the first element
						// with that name under each parent.
						if (possiblyModifiedDocument.SelectSingleNode(rootPath + GetRelativePath(node, sourceRoot)) == null)
						{
							XmlNode destinationParent = possiblyModifiedDocument.SelectSingleNode(rootPath + GetRelativePath(node.ParentNode, sourceRoot));
							XmlNode destinationNode = possiblyModifiedDocument.ImportNode(node, true);
							destinationParent.AppendChild(destinationNode);
						}
					}
				}
			}
			return possiblyModifiedDocument;
		}

		static string GetRelativePath(XmlNode node, XmlNode root)
		{
			var path=string.Empty;
			for (var current=node; current!=null && current!=root; current=current.ParentNode)
			{
				// Builds the path from the node up to the root but not including it. For example,
				// Settings/Db/Host gives "/Db/Host".
				path="/"+current.Name+path;
			}
			return path;
		}

		static IEnumerable<string> GetDirectoriesWithConfigFiles(string filename, string startingDirectory)
		{
			var directories=new List<string>();
			var keepSearchingParents=true;
			var currentDirectory=startingDirectory;
			// A do-while loop, so the starting directory itself is checked before any of its
			// parents.
			do
			{
				if (File.Exists(Path.Combine(currentDirectory,filename)))
				{
					directories.Add(currentDirectory);
				}
				// GetParent returns null at the filesystem root, which ends the walk.
				var parentDirectory=Directory.GetParent(currentDirectory);
				if (parentDirectory==null)
				{
					keepSearchingParents=false;
				}
				else
				{
					currentDirectory=parentDirectory.FullName;
				}
			} while (keepSearchingParents);
			// The list is ordered from nearest to farthest directory, and merging depends on that
			// order.
			return directories;
		}
	}
}
