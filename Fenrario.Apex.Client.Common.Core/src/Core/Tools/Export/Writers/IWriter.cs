using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Writers
{
	/// <copydoc cref="Fenrario.Apex.Server.TransferExport.Writers.IWriter" />
	public interface IWriter
	{
		/// <copydoc cref="Fenrario.Apex.Server.TransferExport.Writers.IWriter.AddItem(ExportItem)" />
		void AddItem(ExportItem item);

		/// <copydoc cref="Fenrario.Apex.Server.TransferExport.Writers.IWriter.AddItems(IEnumerable{ExportItem})" />
		void AddItems(IEnumerable<ExportItem> items);

		/// <copydoc cref="Fenrario.Apex.Server.TransferExport.Writers.IWriter.Write(out IList{ExportError})" />
		string Write(out IList<ExportError> exportErrors);
	}
}
