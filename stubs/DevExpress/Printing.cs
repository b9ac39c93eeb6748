// Stands in for DevExpress (DevExpress.Xpf.Printing, DevExpress.XtraPrinting): the printing links, the preview and the
// export options keep what they are given and do nothing more; no document is built, printed or exported.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Xpf.Printing
{
	public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

	public class CreateAreaEventArgs : EventArgs
	{
		public CreateAreaEventArgs(int detailIndex)
		{
			DetailIndex = detailIndex;
		}

		public int DetailIndex { get; private set; }

		public object Data { get; set; }
	}

	/// <summary>The base of the links: page settings and templates, kept as given.</summary>
	public class LinkBase : IDisposable
	{
		public LinkBase()
		{
			Margins = new Margins(100, 100, 100, 100);
			MinMargins = new Margins(0, 0, 0, 0);
			PaperKind = PaperKind.Letter;
			PrintingSystem = new PrintingSystem();
		}

		public event EventHandler CreateDocumentFinished;

		public Margins Margins { get; set; }

		public Margins MinMargins { get; set; }

		public PaperKind PaperKind { get; set; }

		public System.Drawing.Size CustomPaperSize { get; set; }

		public bool Landscape { get; set; }

		public DataTemplate PageHeaderTemplate { get; set; }

		public object PageHeaderData { get; set; }

		public DataTemplate PageFooterTemplate { get; set; }

		public object PageFooterData { get; set; }

		public DataTemplate ReportHeaderTemplate { get; set; }

		public object ReportHeaderData { get; set; }

		public PrintingSystem PrintingSystem { get; private set; }

		/// <summary>
		/// Here this only raises CreateDocumentFinished, at once and on the caller's thread, even
		/// when background building is asked for. DevExpress builds the document's pages first.
		/// </summary>
		public virtual void CreateDocument(bool buildPagesInBackground)
		{
			EventHandler handler = CreateDocumentFinished;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public void CreateDocument()
		{
			CreateDocument(false);
		}

		/// <summary>
		/// This and the other preview, print and export methods of this class are empty in this
		/// stub, so no window opens, nothing prints and no file or stream is written. DevExpress
		/// shows, prints or exports the built document.
		/// </summary>
		public void ShowPrintPreview(FrameworkElement owner)
		{
		}

		public void ShowPrintPreviewDialog(Window owner)
		{
		}

		public void ShowRibbonPrintPreview(Window owner)
		{
		}

		public void PrintDirect()
		{
		}

		public void ExportToPdf(string filePath)
		{
		}

		public void ExportToPdf(Stream stream, PdfExportOptions options)
		{
		}

		public void ExportToHtml(string filePath)
		{
		}

		public void ExportToXls(string filePath, XlsExportOptions options)
		{
		}

		public void ExportToXlsx(string filePath, XlsxExportOptions options)
		{
		}

		public void Dispose()
		{
		}
	}

	public class PrintableControlLink : LinkBase
	{
		public PrintableControlLink(object printableControl)
		{
			PrintableControl = printableControl;
		}

		public object PrintableControl { get; private set; }
	}

	/// <summary>A link whose details come from its CreateDetail handler, one per detail.</summary>
	public class SimpleLink : LinkBase
	{
		public event CreateAreaEventHandler CreateDetail;

		public int DetailCount { get; set; }

		public DataTemplate DetailTemplate { get; set; }

		/// <summary>
		/// CreateDetail is raised once for each index from 0 to DetailCount - 1, before the
		/// finished event. The Data each handler sets is never rendered here, unlike DevExpress,
		/// which lays out each detail from it with DetailTemplate.
		/// </summary>
		public override void CreateDocument(bool buildPagesInBackground)
		{
			CreateAreaEventHandler handler = CreateDetail;
			for (int i = 0; handler != null && i < DetailCount; i++)
				handler(this, new CreateAreaEventArgs(i));
			base.CreateDocument(buildPagesInBackground);
		}
	}

	public class PageBreakInfo
	{
		public PageBreakInfo(LinkBase link)
		{
			Link = link;
		}

		public LinkBase Link { get; private set; }

		public bool PageBreakAfter { get; set; }
	}

	public class CompositeLink : LinkBase
	{
		public CompositeLink(IEnumerable<LinkBase> links)
		{
			Links = new List<LinkBase>(links);
			PageBreaks = new List<PageBreakInfo>();
		}

		public List<LinkBase> Links { get; }

		public List<PageBreakInfo> PageBreaks { get; }
	}

	public class GroupInfo
	{
		public GroupInfo(DataTemplate headerTemplate)
		{
			HeaderTemplate = headerTemplate;
		}

		public DataTemplate HeaderTemplate { get; private set; }
	}

	public class CollectionViewLink : LinkBase
	{
		public CollectionViewLink()
		{
			GroupInfos = new List<GroupInfo>();
		}

		public ICollectionView CollectionView { get; set; }

		public DataTemplate DetailTemplate { get; set; }

		public List<GroupInfo> GroupInfos { get; }
	}

	public enum TargetType
	{
		Default,
		Text,
		Image,
		Panel
	}

	/// <summary>How an element is exported; kept as given.</summary>
	public static class ExportSettings
	{
		public static readonly DependencyProperty TargetTypeProperty = Dp.Attached<DocumentPreviewControl, TargetType>("TargetType");

		public static TargetType GetTargetType(DependencyObject obj)
		{
			return (TargetType)obj.GetValue(TargetTypeProperty);
		}

		public static void SetTargetType(DependencyObject obj, TargetType value)
		{
			obj.SetValue(TargetTypeProperty, value);
		}
	}

	public class CommandProvider : DependencyObject
	{
	}

	/// <summary>The preview: keeps the document source it is given.</summary>
	public class DocumentPreviewControl : Control
	{
		public static readonly DependencyProperty DocumentSourceProperty = Dp.Register<DocumentPreviewControl, object>("DocumentSource");
		public static readonly DependencyProperty CommandProviderProperty = Dp.Register<DocumentPreviewControl, CommandProvider>("CommandProvider");

		public object DocumentSource { get { return GetValue(DocumentSourceProperty); } set { SetValue(DocumentSourceProperty, value); } }

		public CommandProvider CommandProvider { get { return (CommandProvider)GetValue(CommandProviderProperty); } set { SetValue(CommandProviderProperty, value); } }

		public void PrintDirect(string printerName)
		{
		}
	}
}

namespace DevExpress.XtraPrinting
{
	public enum TextExportMode
	{
		Value,
		Text
	}

	public enum XlsExportMode
	{
		SingleFile,
		SingleFilePageByPage,
		DifferentFiles
	}

	public enum XlsxExportMode
	{
		SingleFile,
		SingleFilePageByPage,
		DifferentFiles
	}

	public class XlsExportOptions
	{
		public XlsExportOptions()
		{
		}

		public XlsExportOptions(TextExportMode textExportMode)
		{
			TextExportMode = textExportMode;
		}

		public TextExportMode TextExportMode { get; set; }

		public XlsExportMode ExportMode { get; set; }
	}

	public class XlsxExportOptions
	{
		public XlsxExportOptions()
		{
		}

		public XlsxExportOptions(TextExportMode textExportMode)
		{
			TextExportMode = textExportMode;
		}

		public TextExportMode TextExportMode { get; set; }

		public XlsxExportMode ExportMode { get; set; }
	}

	public class PdfExportOptions
	{
		public bool ConvertImagesToJpeg { get; set; }
	}

	public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

	public class PrintDocumentEventArgs : EventArgs
	{
		public PrintDocumentEventArgs(PrintDocument printDocument)
		{
			PrintDocument = printDocument;
		}

		public PrintDocument PrintDocument { get; private set; }
	}

	public class XtraPageSettings
	{
		public bool Landscape { get; set; }

		public PageData Data { get; private set; }

		public void Assign(PageData data)
		{
			Data = data;
			Landscape = data.Landscape;
		}
	}

	public class PrintingSystem
	{
		public PrintingSystem()
		{
			PageSettings = new XtraPageSettings();
		}

		public event PrintDocumentEventHandler StartPrint;

		public XtraPageSettings PageSettings { get; private set; }
	}
}

namespace DevExpress.XtraPrinting.Native
{
	public class PageData
	{
		public PageData(Margins margins, Margins minMargins, PaperKind paperKind, System.Drawing.Size pageSize, bool landscape)
		{
			Margins = margins;
			MinMargins = minMargins;
			PaperKind = paperKind;
			PageSize = pageSize;
			Landscape = landscape;
		}

		public Margins Margins { get; private set; }

		public Margins MinMargins { get; private set; }

		public PaperKind PaperKind { get; private set; }

		public System.Drawing.Size PageSize { get; private set; }

		public bool Landscape { get; private set; }
	}

	/// <summary>The size of a paper kind, in hundredths of an inch.</summary>
	public static class PageSizeInfo
	{
		/// <summary>
		/// Only four kinds get their own size here, and every other kind, Custom included, falls
		/// through to one fixed size. DevExpress gives each paper kind its own size.
		/// </summary>
		public static System.Drawing.Size GetPageSize(PaperKind paperKind)
		{
			switch (paperKind)
			{
				case PaperKind.Legal: return new System.Drawing.Size(850, 1400);
				case PaperKind.A4: return new System.Drawing.Size(827, 1169);
				case PaperKind.A3: return new System.Drawing.Size(1169, 1654);
				case PaperKind.Tabloid: return new System.Drawing.Size(1100, 1700);
				default: return new System.Drawing.Size(850, 1100);
			}
		}
	}

	/// <summary>Reports the progress of building a document; the stand-in builds none.</summary>
	public class ReflectorBarBase
	{
		public virtual bool Visible { get; set; }

		protected virtual void Invalidate(bool withChildren)
		{
		}
	}
}
