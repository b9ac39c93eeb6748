// Stands in for DevExpress (DocumentViewer, RichEdit, Pdf, Spreadsheet): plain stand-ins for the document engines,
// which are not rebuilt. The document viewer and rich editor show text; the PDF processor copies the documents it is
// given into the file it saves; the workbook holds the cells that the project sets and reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.DocumentViewer
{
	public enum CommandBarStyle
	{
		None,
		Bars,
		Ribbon
	}

	public class DocumentViewerControl : Control
	{
		public static readonly DependencyProperty CommandBarStyleProperty = Dp.Attached<DocumentViewerControl, CommandBarStyle>("CommandBarStyle", CommandBarStyle.Bars);
	}
}

namespace DevExpress.Xpf.RichEdit
{
	public class RichEditDocument
	{
		private readonly TextBox _box;

		internal RichEditDocument(TextBox box)
		{
			_box = box;
		}

		public string Text { get { return _box.Text; } set { _box.Text = value; } }
	}

	/// <summary>A text editor of one plain document.</summary>
	public class RichEditControl : ContentControl
	{
		private readonly TextBox _box = new TextBox { AcceptsReturn = true, AcceptsTab = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

		public RichEditControl()
		{
			Content = _box;
			Document = new RichEditDocument(_box);
		}

		public RichEditDocument Document { get; private set; }

		public void CreateNewDocument(bool raiseInvalidOperation)
		{
			_box.Clear();
		}
	}
}

namespace DevExpress.Pdf
{
	/// <summary>Keeps the documents it is given, in order, and saves them one after another.</summary>
	public class PdfDocumentProcessor : IDisposable
	{
		private readonly List<byte[]> _documents = new List<byte[]>();

		public void CreateEmptyDocument(string filePath)
		{
			_documents.Clear();
			File.WriteAllBytes(filePath, new byte[0]);
		}

		public void LoadDocument(string filePath)
		{
			_documents.Clear();
			if (File.Exists(filePath))
				_documents.Add(File.ReadAllBytes(filePath));
		}

		public void AppendDocument(Stream stream)
		{
			MemoryStream copy = new MemoryStream();
			stream.Position = 0;
			stream.CopyTo(copy);
			_documents.Add(copy.ToArray());
		}

		public void SaveDocument(string filePath)
		{
			File.WriteAllBytes(filePath, _documents.SelectMany(d => d).ToArray());
		}

		public void CloseDocument()
		{
			_documents.Clear();
		}

		public void Dispose()
		{
			CloseDocument();
		}
	}
}

namespace DevExpress.Spreadsheet
{
	public class CellValue
	{
		internal CellValue(object value)
		{
			Value = value;
		}

		public object Value { get; private set; }

		public bool IsEmpty { get { return Value == null; } }

		public string TextValue { get { return Value as string; } }

		public override string ToString()
		{
			return Convert.ToString(Value, System.Globalization.CultureInfo.CurrentCulture) ?? string.Empty;
		}
	}

	public class Cell
	{
		public Cell()
		{
			Value = new CellValue(null);
		}

		public CellValue Value { get; private set; }

		public string NumberFormat { get; set; }

		public void SetValue(object value)
		{
			Value = new CellValue(value);
		}
	}

	/// <summary>A rectangle of cells of a worksheet.</summary>
	public class Range
	{
		private readonly Worksheet _sheet;

		internal Range(Worksheet sheet)
		{
			_sheet = sheet;
		}

		public int RowCount { get { return _sheet.RowCount; } }

		public int ColumnCount { get { return _sheet.ColumnCount; } }

		public Cell this[int row, int column] { get { return _sheet.GetCell(row, column); } }
	}

	public class Worksheet
	{
		private readonly Dictionary<Tuple<int, int>, Cell> _cells = new Dictionary<Tuple<int, int>, Cell>();

		internal int RowCount { get { return _cells.Count == 0 ? 0 : _cells.Keys.Max(k => k.Item1) + 1; } }

		internal int ColumnCount { get { return _cells.Count == 0 ? 0 : _cells.Keys.Max(k => k.Item2) + 1; } }

		public Range GetUsedRange()
		{
			return new Range(this);
		}

		internal Cell GetCell(int row, int column)
		{
			Tuple<int, int> key = Tuple.Create(row, column);
			Cell cell;
			if (!_cells.TryGetValue(key, out cell))
				_cells[key] = cell = new Cell();
			return cell;
		}
	}

	/// <summary>A workbook of one worksheet; the stand-in reads and writes no spreadsheet file format.</summary>
	public class Workbook : IDisposable
	{
		public Workbook()
		{
			Worksheets = new List<Worksheet> { new Worksheet() };
		}

		public List<Worksheet> Worksheets { get; }

		public void LoadDocument(string filePath)
		{
		}

		public void SaveDocument(string filePath)
		{
		}

		public void Dispose()
		{
		}
	}
}
