/*
 * Assembly-level attribute holding a build-type string that the Assembly BuildType extension
 * reads; Production is one predefined value.
 */
using System;
using System.Reflection;

namespace Fenrario.Base.SystemExtensions
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class AssemblyBuildTypeAttribute : Attribute
	{
		public AssemblyBuildTypeAttribute(string buildType)
		{
			this.BuildType = buildType;
		}

		public string BuildType { get; private set; }

		public static readonly string Production = "Production";
	}
}
