namespace Fenrario.Apex.Client.WPF.Modules.Options.Attributes
{
	using System;

	/// <summary>
	/// Defines a property about items in a map options
	/// W/o get; set; properties are incapable of being marked with attributes
	/// </summary>
	public class MapOptionsSettingAttribute : Attribute
	{
	}
}
