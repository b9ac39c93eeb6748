// Stands in for DevExpress: the localizers. Each keeps the strings that the project gives it (by AddString or by
// overriding GetLocalizedString) and does nothing more; the string ids are those the project names.
using System;
using System.Collections.Generic;
using DevExpress.Utils.Localization;

namespace DevExpress.Utils.Localization
{
	/// <summary>The active localizer of one kind of string id.</summary>
	public abstract class XtraLocalizer<T> where T : struct
	{
		/// <summary>
		/// Active starts out null in this stub until the project sets it, whereas DevExpress gives
		/// back a default localizer holding the library's own strings when none has been set.
		/// </summary>
		public static XtraLocalizer<T> Active { get; set; }

		public abstract string GetLocalizedString(T id);
	}

	/// <summary>A localizer that keeps a table of strings, filled by PopulateStringTable.</summary>
	public abstract class ResXLocalizerBase<T> : XtraLocalizer<T> where T : struct
	{
		private readonly Dictionary<T, string> _strings = new Dictionary<T, string>();
		private bool _populated;

		/// <summary>
		/// The table is filled once, from PopulateStringTable, on the first lookup. An id that
		/// nothing added comes back as its enum name, so EditorStringId.Cancel gives "Cancel".
		/// DevExpress instead falls back to the library's own text for that id.
		/// </summary>
		public override string GetLocalizedString(T id)
		{
			if (!_populated)
			{
				_populated = true;
				PopulateStringTable();
			}
			string value;
			return _strings.TryGetValue(id, out value) ? value : id.ToString();
		}

		protected virtual void PopulateStringTable()
		{
		}

		protected void AddString(T id, string value)
		{
			_strings[id] = value;
		}
	}
}

namespace DevExpress.Xpf.Bars
{
	public enum BarsStringId
	{
		CustomizationMenu_AddOrRemoveItemCaption
	}

	/// <summary>
	/// This class and the other empty localizers add no strings, so here every lookup gives the
	/// id's name unless a project subclass adds strings or overrides GetLocalizedString.
	/// DevExpress's own classes read their strings from the library's resources.
	/// </summary>
	public class BarsResXLocalizer : ResXLocalizerBase<BarsStringId>
	{
	}
}

namespace DevExpress.Xpf.Docking.Base
{
	public enum DockingStringId
	{
		ControlButtonAutoHide,
		ControlButtonClose,
		ControlButtonMaximize,
		ControlButtonMinimize,
		ControlButtonRestore,
		ControlButtonScrollNext,
		ControlButtonScrollPrev,
		MenuItemAutoHide,
		MenuItemClose,
		MenuItemCloseAllButThis,
		MenuItemDock,
		MenuItemExpandGroup,
		MenuItemFloat,
		MenuItemGroupItems,
		MenuItemHide,
		MenuItemHideItem,
		MenuItemMoveToNextTabGroup,
		MenuItemMoveToPreviousTabGroup,
		MenuItemNewHorizontalTabGroup,
		MenuItemNewVerticalTabGroup,
		MenuItemRestoreItem
	}

	public class DockingResXLocalizer : ResXLocalizerBase<DockingStringId>
	{
	}
}

namespace DevExpress.Xpf.DocumentViewer
{
	public enum DocumentViewerStringId
	{
		FindControlCaseSensitive,
		FindControlClose,
		FindControlNext,
		FindControlPrevious,
		FindControlSearchCaption,
		FindControlWholeWordsOnly,
		MessageSettingsCaption
	}

	public class DocumentViewerControlResXLocalizer : ResXLocalizerBase<DocumentViewerStringId>
	{
	}
}

namespace DevExpress.Xpf.Editors
{
	public enum EditorStringId
	{
		Cancel,
		Clear,
		OK,
		SelectAll
	}

	public class EditorResXLocalizer : ResXLocalizerBase<EditorStringId>
	{
	}
}

namespace DevExpress.Xpf.Grid
{
	public enum GridControlStringId
	{
		ColumnChooserCaption,
		ColumnChooserDragText,
		DefaultGroupSummaryFormatString_Avg,
		DefaultGroupSummaryFormatString_Count,
		DefaultGroupSummaryFormatString_Max,
		DefaultGroupSummaryFormatString_Min,
		DefaultGroupSummaryFormatString_Sum,
		DefaultTotalSummaryFormatStringInSameColumn_Avg,
		DefaultTotalSummaryFormatStringInSameColumn_Count,
		DefaultTotalSummaryFormatStringInSameColumn_Max,
		DefaultTotalSummaryFormatStringInSameColumn_Min,
		DefaultTotalSummaryFormatStringInSameColumn_Sum,
		DefaultTotalSummaryFormatString_Avg,
		DefaultTotalSummaryFormatString_Count,
		DefaultTotalSummaryFormatString_Max,
		DefaultTotalSummaryFormatString_Min,
		DefaultTotalSummaryFormatString_Sum,
		ErrorWindowTitle,
		FilterEditorTitle,
		GridGroupPanelText,
		GridNewRowText,
		GroupSummaryEditorFormCaption,
		InvalidRowExceptionMessage,
		MenuColumnBestFit,
		MenuColumnBestFitColumns,
		MenuColumnClearFilter,
		MenuColumnClearSorting,
		MenuColumnFilterEditor,
		MenuColumnFixedLeft,
		MenuColumnFixedNone,
		MenuColumnFixedRight,
		MenuColumnFixedStyle,
		MenuColumnGroup,
		MenuColumnGroupInterval,
		MenuColumnGroupIntervalDay,
		MenuColumnGroupIntervalMonth,
		MenuColumnGroupIntervalNone,
		MenuColumnGroupIntervalSmart,
		MenuColumnGroupIntervalYear,
		MenuColumnGroupSummaryEditor,
		MenuColumnGroupSummarySortFormat,
		MenuColumnHideColumnChooser,
		MenuColumnHideGroupPanel,
		MenuColumnResetGroupSummarySort,
		MenuColumnShowColumnChooser,
		MenuColumnShowGroupPanel,
		MenuColumnSortAscending,
		MenuColumnSortBySummaryAscending,
		MenuColumnSortBySummaryDescending,
		MenuColumnSortDescending,
		MenuColumnSortGroupBySummaryMenu,
		MenuColumnUnGroup,
		MenuColumnUnboundExpressionEditor,
		MenuFooterAverage,
		MenuFooterCount,
		MenuFooterCustomize,
		MenuFooterMax,
		MenuFooterMin,
		MenuFooterSum,
		MenuGroupPanelClearGrouping,
		MenuGroupPanelFullCollapse,
		MenuGroupPanelFullExpand,
		PopupFilterAll,
		PopupFilterBlanks,
		PopupFilterNonBlanks,
		SummaryEditorFormItemsTabCaption,
		SummaryEditorFormOrderTabCaption,
		TotalSummaryEditorFormCaption
	}

	public class GridControlResXLocalizer : ResXLocalizerBase<GridControlStringId>
	{
	}
}

namespace DevExpress.Xpf.NavBar
{
	public enum NavBarStringId
	{
		GroupIsAlreadyAddedToAnotherNavBarException,
		ItemIsAlreadyAddedToAnotherGroupException,
		NavPaneMenuAddRemoveButtons,
		NavPaneMenuShowFewerButtons,
		NavPaneMenuShowMoreButtons
	}

	public class NavBarResXLocalizer : ResXLocalizerBase<NavBarStringId>
	{
	}
}

namespace DevExpress.Xpf.Printing
{
	public enum PrintingStringId
	{
		AllPages,
		Cancel,
		ClosePreview,
		Collate,
		Copies,
		Copy,
		CurrentPage,
		CurrentPageDisplayFormat,
		DecreaseZoom,
		DecreaseZoom_Hint,
		DefaultPrintJobDescription,
		DocumentMap,
		DocumentMap_Hint,
		DocumentSourceNotSupported,
		EditingFields,
		EditingFields_Hint,
		Error,
		Exception_NoPrinterFound,
		ExportCsv,
		ExportCsvToWindow,
		ExportFile,
		ExportFileToWindow,
		ExportFileToWindow_Hint,
		ExportFile_Hint,
		ExportFormat,
		ExportHtm,
		ExportHtmToWindow,
		ExportImage,
		ExportImageToWindow,
		ExportMht,
		ExportMhtToWindow,
		ExportPdf,
		ExportPdfToWindow,
		ExportRtf,
		ExportRtfToWindow,
		ExportTxt,
		ExportTxtToWindow,
		ExportXls,
		ExportXlsToWindow,
		ExportXlsx,
		ExportXlsxToWindow,
		ExportXps,
		ExportXpsToWindow,
		False,
		FilePath,
		FirstPage,
		FirstPage_Hint,
		GoToPage,
		HandTool,
		IncreaseZoom,
		IncreaseZoom_Hint,
		Information,
		LastPage,
		LastPage_Hint,
		MoreOptions,
		MsgCaption,
		Msg_EmptyDocument,
		NextPage,
		NextPage_Hint,
		OK,
		Open,
		OpenFileAfterExport,
		Open_Hint,
		PageRange,
		PageRangeHint,
		PageSetup,
		PageSetupInches,
		PageSetupMarginsBottom,
		PageSetupMarginsCaptionFormat,
		PageSetupMarginsLeft,
		PageSetupMarginsRight,
		PageSetupMarginsTop,
		PageSetupMillimeters,
		PageSetupOrientationCaption,
		PageSetupOrientationLandscape,
		PageSetupOrientationPortrait,
		PageSetupPaperCaption,
		PageSetupPaperSize,
		PageSetupPrinter,
		PageSetupPrinterCaption,
		PageSetupPrinterComment,
		PageSetupPrinterPort,
		PageSetupPrinterType,
		PageSetupWindowTitle,
		PageSetup_Hint,
		PagesArePrepared,
		PaperKind_A2,
		PaperKind_A3,
		PaperKind_A3Extra,
		PaperKind_A3ExtraTransverse,
		PaperKind_A3Rotated,
		PaperKind_A3Transverse,
		PaperKind_A4,
		PaperKind_A4Extra,
		PaperKind_A4Plus,
		PaperKind_A4Rotated,
		PaperKind_A4Small,
		PaperKind_A4Transverse,
		PaperKind_A5,
		PaperKind_A5Extra,
		PaperKind_A5Rotated,
		PaperKind_A5Transverse,
		PaperKind_A6,
		PaperKind_A6Rotated,
		PaperKind_APlus,
		PaperKind_B4,
		PaperKind_B4Envelope,
		PaperKind_B4JisRotated,
		PaperKind_B5,
		PaperKind_B5Envelope,
		PaperKind_B5Extra,
		PaperKind_B5JisRotated,
		PaperKind_B5Transverse,
		PaperKind_B6Envelope,
		PaperKind_B6Jis,
		PaperKind_B6JisRotated,
		PaperKind_BPlus,
		PaperKind_C3Envelope,
		PaperKind_C4Envelope,
		PaperKind_C5Envelope,
		PaperKind_C65Envelope,
		PaperKind_C6Envelope,
		PaperKind_CSheet,
		PaperKind_Custom,
		PaperKind_DLEnvelope,
		PaperKind_DSheet,
		PaperKind_ESheet,
		PaperKind_Executive,
		PaperKind_Folio,
		PaperKind_GermanLegalFanfold,
		PaperKind_GermanStandardFanfold,
		PaperKind_InviteEnvelope,
		PaperKind_IsoB4,
		PaperKind_ItalyEnvelope,
		PaperKind_JapaneseDoublePostcard,
		PaperKind_JapaneseDoublePostcardRotated,
		PaperKind_JapaneseEnvelopeChouNumber3,
		PaperKind_JapaneseEnvelopeChouNumber3Rotated,
		PaperKind_JapaneseEnvelopeChouNumber4,
		PaperKind_JapaneseEnvelopeChouNumber4Rotated,
		PaperKind_JapaneseEnvelopeKakuNumber2,
		PaperKind_JapaneseEnvelopeKakuNumber2Rotated,
		PaperKind_JapaneseEnvelopeKakuNumber3,
		PaperKind_JapaneseEnvelopeKakuNumber3Rotated,
		PaperKind_JapaneseEnvelopeYouNumber4,
		PaperKind_JapaneseEnvelopeYouNumber4Rotated,
		PaperKind_JapanesePostcard,
		PaperKind_JapanesePostcardRotated,
		PaperKind_Ledger,
		PaperKind_Legal,
		PaperKind_LegalExtra,
		PaperKind_Letter,
		PaperKind_LetterExtra,
		PaperKind_LetterExtraTransverse,
		PaperKind_LetterPlus,
		PaperKind_LetterRotated,
		PaperKind_LetterSmall,
		PaperKind_LetterTransverse,
		PaperKind_MonarchEnvelope,
		PaperKind_Note,
		PaperKind_Number10Envelope,
		PaperKind_Number11Envelope,
		PaperKind_Number12Envelope,
		PaperKind_Number14Envelope,
		PaperKind_Number9Envelope,
		PaperKind_PersonalEnvelope,
		PaperKind_Prc16K,
		PaperKind_Prc16KRotated,
		PaperKind_Prc32K,
		PaperKind_Prc32KBig,
		PaperKind_Prc32KBigRotated,
		PaperKind_Prc32KRotated,
		PaperKind_PrcEnvelopeNumber1,
		PaperKind_PrcEnvelopeNumber10,
		PaperKind_PrcEnvelopeNumber10Rotated,
		PaperKind_PrcEnvelopeNumber1Rotated,
		PaperKind_PrcEnvelopeNumber2,
		PaperKind_PrcEnvelopeNumber2Rotated,
		PaperKind_PrcEnvelopeNumber3,
		PaperKind_PrcEnvelopeNumber3Rotated,
		PaperKind_PrcEnvelopeNumber4,
		PaperKind_PrcEnvelopeNumber4Rotated,
		PaperKind_PrcEnvelopeNumber5,
		PaperKind_PrcEnvelopeNumber5Rotated,
		PaperKind_PrcEnvelopeNumber6,
		PaperKind_PrcEnvelopeNumber6Rotated,
		PaperKind_PrcEnvelopeNumber7,
		PaperKind_PrcEnvelopeNumber7Rotated,
		PaperKind_PrcEnvelopeNumber8,
		PaperKind_PrcEnvelopeNumber8Rotated,
		PaperKind_PrcEnvelopeNumber9,
		PaperKind_PrcEnvelopeNumber9Rotated,
		PaperKind_Quarto,
		PaperKind_Standard10x11,
		PaperKind_Standard10x14,
		PaperKind_Standard11x17,
		PaperKind_Standard12x11,
		PaperKind_Standard15x11,
		PaperKind_Standard9x11,
		PaperKind_Statement,
		PaperKind_Tabloid,
		PaperKind_TabloidExtra,
		PaperKind_USStandardFanfold,
		PaperSource,
		Parameters,
		ParametersReset,
		ParametersSubmit,
		Parameters_Hint,
		PdfPasswordSecurityOptions_ChangingPermissions,
		PdfPasswordSecurityOptions_EnableCopying,
		PdfPasswordSecurityOptions_EnableScreenReaders,
		PdfPasswordSecurityOptions_OpenPassword,
		PdfPasswordSecurityOptions_OpenPasswordHeader,
		PdfPasswordSecurityOptions_Permissions,
		PdfPasswordSecurityOptions_PermissionsPassword,
		PdfPasswordSecurityOptions_PrintingPermissions,
		PdfPasswordSecurityOptions_RequireOpenPassword,
		PdfPasswordSecurityOptions_RestrictPermissions,
		PdfPasswordSecurityOptions_Title,
		PdfSignatureEditorWindow_Certificate,
		PdfSignatureEditorWindow_ContactInformation,
		PdfSignatureEditorWindow_Location,
		PdfSignatureEditorWindow_Reason,
		PdfSignatureEditorWindow_Title,
		PictureWatermarkTitle,
		Preferences,
		PreparingPages,
		PreviousPage,
		PreviousPage_Hint,
		Print,
		PrintDirect,
		PrintDirect_Hint,
		PrintFilePath,
		PrintPdf,
		PrintPdf_Hint,
		PrintPreviewWindowCaption,
		PrintToFile,
		Print_Hint,
		Printer,
		PrinterComment,
		PrinterLocation,
		PrinterQueue,
		PrinterStatus,
		Refresh,
		RepeatPassword_ConfirmationPasswordDoesNotMatch,
		RepeatPassword_OpenPassword,
		RepeatPassword_OpenPassword_Note,
		RepeatPassword_OpenPassword_Title,
		RepeatPassword_PermissionsPassword,
		RepeatPassword_PermissionsPassword_Note,
		RepeatPassword_PermissionsPassword_Title,
		ReportBehavior_DeleteDialogCaption,
		ReportBehavior_DeleteDialogMessage,
		ReportBehavior_MenuDelete,
		ReportBehavior_MenuDesignReport,
		ReportBehavior_MenuEdit,
		ReportBehavior_MenuPrint,
		ReportBehavior_MenuPrintPreview,
		ReportBehavior_MenuRename,
		ReportBehavior_RenameDialogCaption,
		ReportBehavior_RenameDialogNameLabel,
		ReportBehavior_RibbonReportsCaption,
		ReportBehavior_SaveDialogCaption,
		ReportManagerServiceWizard_PageOrientation,
		ReportManagerServiceWizard_PageSetup,
		ReportManagerServiceWizard_Paper,
		ReportManagerServiceWizard_PaperSize,
		ReportManagerServiceWizard_ReportUnits,
		ReportManagerServiceWizard_SelectPageOptions,
		ReportManagerServiceWizard_SelectTheme,
		ReportManagerServiceWizard_WindowTitle,
		RibbonPageCaption,
		RibbonPageGroup_Document,
		RibbonPageGroup_Export,
		RibbonPageGroup_File,
		RibbonPageGroup_Navigation,
		RibbonPageGroup_Print,
		RibbonPageGroup_Tools,
		RibbonPageGroup_Zoom,
		Save,
		Save_Hint,
		Scaling,
		Scaling_Adjust_End_Label,
		Scaling_Adjust_Start_Label,
		Scaling_ComboBoxEdit_Validation_Error,
		Scaling_ComboBoxEdit_Validation_OutOfRange_Error,
		Scaling_Fit_End_Label,
		Scaling_Fit_Start_Label,
		Scaling_Hint,
		Search,
		SearchFinished_NoMatchesFound,
		Search_EmptyResult,
		Search_Hint,
		SelectTool,
		SendCsv,
		SendFile,
		SendFile_Hint,
		SendImage,
		SendMht,
		SendPdf,
		SendRtf,
		SendTxt,
		SendXls,
		SendXlsx,
		SendXps,
		SomePages,
		StatusBarCaption,
		StopPageBuilding,
		TextWatermarkTitle,
		Thumbnails,
		Thumbnails_Hint,
		ToolBarCaption,
		True,
		Watermark,
		WatermarkClearAll,
		WatermarkFontBold,
		WatermarkFontItalic,
		WatermarkFontName,
		WatermarkFontSize,
		WatermarkImageHorizontalAlignment,
		WatermarkImageLoadError,
		WatermarkImageSizeMode,
		WatermarkImageTiling,
		WatermarkImageVerticalAlignment,
		WatermarkLoadImage,
		WatermarkPageRange,
		WatermarkPageRangeAllPages,
		WatermarkPageRangeHint,
		WatermarkPageRangePages,
		WatermarkPosition,
		WatermarkPositionBehind,
		WatermarkPositionInFront,
		WatermarkText,
		WatermarkTextColor,
		WatermarkTextDirection,
		WatermarkTitle,
		WatermarkTransparency,
		Watermark_Hint,
		Zoom,
		ZoomDisplayFormat,
		ZoomToPageHeight,
		ZoomToPageWidth,
		ZoomToTwoPages,
		ZoomToWholePage,
		ZoomValueItemFormat,
		Zoom_Hint
	}

	public class PrintingResXLocalizer : ResXLocalizerBase<PrintingStringId>
	{
	}
}
