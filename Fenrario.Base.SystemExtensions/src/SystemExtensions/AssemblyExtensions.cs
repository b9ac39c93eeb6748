using System;
using System.Reflection;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///	AssemblyExtensions methods
	/// </summary>
	public static class AssemblyExtensions
	{
		/// <summary>
		/// Get the assembly title
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly title</returns>
		public static string Title(this Assembly assembly)
		{
			// Inherited attributes are ignored, and a missing attribute yields an empty string
			// rather than null.
			var titleAttributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			return titleAttributes.Length != 0 ? ((AssemblyTitleAttribute)titleAttributes[0]).Title : string.Empty;
		}

		/// <summary>
		/// Get the assembly company
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly company</returns>
		public static string Company(this Assembly assembly)
		{
			// The same rule applies: only this assembly's own attribute is read, and it falls back
			// to an empty string.
			var companyAttributes = assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
			return companyAttributes.Length != 0 ? ((AssemblyCompanyAttribute)companyAttributes[0]).Company : string.Empty;
		}

		/// <summary>
		/// Get the assembly copyright
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly copyright</returns>
		public static string Copyright(this Assembly assembly)
		{
			var copyrightAttributes = assembly.GetCustomAttributes(typeof (AssemblyCopyrightAttribute), false);
			return copyrightAttributes.Length != 0 ? ((AssemblyCopyrightAttribute) copyrightAttributes[0]).Copyright : string.Empty;
		}

		/// <summary>
		/// Get the assembly product
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly product</returns>
		public static string Product(this Assembly assembly)
		{
			var productAttributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			return productAttributes.Length != 0 ? ((AssemblyProductAttribute)productAttributes[0]).Product : string.Empty;
		}

		/// <summary>
		/// Get the assembly version
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly version</returns>
		public static string Version(this Assembly assembly)
		{
			// This comes from the assembly name, not from AssemblyFileVersionAttribute, so it can
			// differ from FileVersion.
			return assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// Get the assembly file version
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly file version</returns>
		public static string FileVersion(this Assembly assembly)
		{
			// Returns the attribute text as written, and an empty string when the attribute is
			// absent.
			object[] fileVersionAttributes = assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
			return fileVersionAttributes.Length != 0 ? ((AssemblyFileVersionAttribute)fileVersionAttributes[0]).Version : string.Empty;
		}

		/// <summary>
		/// Get the assembly build type (i.e. "Local Debug", "Testing", "Production")
		/// </summary>
		/// <param name="assembly">The assembly instance</param>
		/// <returns>The assembly build type</returns>
		public static string BuildType(this Assembly assembly)
		{
			// An assembly without the attribute yields an empty string, which never matches
			// AssemblyBuildTypeAttribute.Production.
			object[] fileVersionAttributes = assembly.GetCustomAttributes(typeof(AssemblyBuildTypeAttribute), false);
			return fileVersionAttributes.Length != 0 ? ((AssemblyBuildTypeAttribute)fileVersionAttributes[0]).BuildType : string.Empty;
		}
	}
}
