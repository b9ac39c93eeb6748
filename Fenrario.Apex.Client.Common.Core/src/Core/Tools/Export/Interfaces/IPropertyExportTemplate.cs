namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Interfaces
{
	/// <copydoc cref="Fenrario.Apex.Core.Tools.Export.Interfaces.IPropertyExportTemplate" />
	public interface IPropertyExportTemplate
	{
		/// <summary>
		/// Gets the boolean value indicating whether the property is right justified.
		/// </summary>
		bool RightJustified { get; }

		/// <summary>
		/// Gets the property length.
		/// </summary>
		int Length { get; }

		/// <summary>
		/// Gets the property position in the row.
		/// </summary>
		int Sequence { get; }

		/// <summary>
		/// Gets the starting offset of the property in the row.
		/// </summary>
		int StartOffSet { get; }

		/// <summary>
		/// Gets the name of the property.
		/// </summary>
		string Name { get; }
	}
}
