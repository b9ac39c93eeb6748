/*
 * Replaces the DevExpress WPF grid's built-in interface text with strings from the application's
 * own DevExpressResources class, so the grid's labels, menus, summaries and dialogs show the
 * application's wording. The grid asks the localizer for text by GridControlStringId. The single
 * override answers a fixed set of ids from the application's resources and passes every other id
 * on to GridControlResXLocalizer. The mapping is a plain switch with no state, so lookups can come
 * in any order and as often as needed.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using DevExpress.Xpf.Grid;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
  /// <summary>
  /// Customize Devexpress GridControly localization by using application's resources
  /// </summary>
  public class DXGridControlLocalizer : GridControlResXLocalizer
  {
    /// <summary>
    /// Return the actual string of grid control that will be used on the screen (as tooltips, labels of buttons and menus)
    /// in current language.
    /// </summary>
    /// <param name="id">Grid strings id</param>
    /// <returns>The actual string of grid control</returns>
    public override string GetLocalizedString(GridControlStringId id)
    {
      // Each case maps one id to the resource property whose name is the enum member's name
      // prefixed with "GridControlStringId_". For example, GridControlStringId.GridGroupPanelText
      // returns DevExpressResources.GridControlStringId_GridGroupPanelText. To take over another
      // id, add a case here and a property with the matching name in DevExpressResources. For any
      // id listed here, the base localizer is never consulted, so its text comes only from the
      // application's resource.
      switch (id)
      {
        // Covers the grid-level text: the group panel prompt, the error window title and the
        // invalid-row exception message.
        case GridControlStringId.GridGroupPanelText:
          return DevExpressResources.GridControlStringId_GridGroupPanelText;
        case GridControlStringId.ErrorWindowTitle:
          return DevExpressResources.GridControlStringId_ErrorWindowTitle;
        case GridControlStringId.InvalidRowExceptionMessage:
          return DevExpressResources.GridControlStringId_InvalidRowExceptionMessage;
        // Group summary format strings, one case per aggregate (Count, Min, Max, Avg, Sum). The
        // resource text is returned as it is stored; this method does no formatting of its own.
        case GridControlStringId.DefaultGroupSummaryFormatString_Count:
          return DevExpressResources.GridControlStringId_DefaultGroupSummaryFormatString_Count;
        case GridControlStringId.DefaultGroupSummaryFormatString_Min:
          return DevExpressResources.GridControlStringId_DefaultGroupSummaryFormatString_Min;
        case GridControlStringId.DefaultGroupSummaryFormatString_Max:
          return DevExpressResources.GridControlStringId_DefaultGroupSummaryFormatString_Max;
        case GridControlStringId.DefaultGroupSummaryFormatString_Avg:
          return DevExpressResources.GridControlStringId_DefaultGroupSummaryFormatString_Avg;
        case GridControlStringId.DefaultGroupSummaryFormatString_Sum:
          return DevExpressResources.GridControlStringId_DefaultGroupSummaryFormatString_Sum;
        // Total summary format strings for a summary shown in the same column it aggregates, again
        // one case per aggregate. These are separate ids from the general total summary strings
        // below, so both groups have to be kept in the resources.
        case GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Count:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Count;
        case GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Min:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Min;
        case GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Max:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Max;
        case GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Avg:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Avg;
        case GridControlStringId.DefaultTotalSummaryFormatStringInSameColumn_Sum:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatStringInSameColumn_Sum;
        // Total summary format strings for the general case, one per aggregate, matching the five
        // ids handled just above.
        case GridControlStringId.DefaultTotalSummaryFormatString_Count:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatString_Count;
        case GridControlStringId.DefaultTotalSummaryFormatString_Min:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatString_Min;
        case GridControlStringId.DefaultTotalSummaryFormatString_Max:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatString_Max;
        case GridControlStringId.DefaultTotalSummaryFormatString_Avg:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatString_Avg;
        case GridControlStringId.DefaultTotalSummaryFormatString_Sum:
          return DevExpressResources.GridControlStringId_DefaultTotalSummaryFormatString_Sum;
        // Texts of the column filter popup: the all, blanks and non-blanks entries.
        case GridControlStringId.PopupFilterAll:
          return DevExpressResources.GridControlStringId_PopupFilterAll;
        case GridControlStringId.PopupFilterBlanks:
          return DevExpressResources.GridControlStringId_PopupFilterBlanks;
        case GridControlStringId.PopupFilterNonBlanks:
          return DevExpressResources.GridControlStringId_PopupFilterNonBlanks;
        // Column chooser caption, its drag hint, and the text of the new-item row.
        case GridControlStringId.ColumnChooserCaption:
          return DevExpressResources.GridControlStringId_ColumnChooserCaption;
        case GridControlStringId.ColumnChooserDragText:
          return DevExpressResources.GridControlStringId_ColumnChooserDragText;
        case GridControlStringId.GridNewRowText:
          return DevExpressResources.GridControlStringId_GridNewRowText;
        // Group panel context menu entries: collapse all, expand all and clear grouping.
        case GridControlStringId.MenuGroupPanelFullCollapse:
          return DevExpressResources.GridControlStringId_MenuGroupPanelFullCollapse;
        case GridControlStringId.MenuGroupPanelFullExpand:
          return DevExpressResources.GridControlStringId_MenuGroupPanelFullExpand;
        case GridControlStringId.MenuGroupPanelClearGrouping:
          return DevExpressResources.GridControlStringId_MenuGroupPanelClearGrouping;
        // Column header menu sorting entries, both by value and by summary, plus the entry that
        // clears sorting.
        case GridControlStringId.MenuColumnSortAscending:
          return DevExpressResources.GridControlStringId_MenuColumnSortAscending;
        case GridControlStringId.MenuColumnSortDescending:
          return DevExpressResources.GridControlStringId_MenuColumnSortDescending;
        case GridControlStringId.MenuColumnSortBySummaryAscending:
          return DevExpressResources.GridControlStringId_MenuColumnSortBySummaryAscending;
        case GridControlStringId.MenuColumnSortBySummaryDescending:
          return DevExpressResources.GridControlStringId_MenuColumnSortBySummaryDescending;
        case GridControlStringId.MenuColumnClearSorting:
          return DevExpressResources.GridControlStringId_MenuColumnClearSorting;
        // Group and ungroup entries come as a pair, as do the show and hide group panel entries
        // below them, and each needs its own resource.
        case GridControlStringId.MenuColumnUnGroup:
          return DevExpressResources.GridControlStringId_MenuColumnUnGroup;
        case GridControlStringId.MenuColumnGroup:
          return DevExpressResources.GridControlStringId_MenuColumnGroup;
        case GridControlStringId.MenuColumnShowGroupPanel:
          return DevExpressResources.GridControlStringId_MenuColumnShowGroupPanel;
        case GridControlStringId.MenuColumnHideGroupPanel:
          return DevExpressResources.GridControlStringId_MenuColumnHideGroupPanel;
        // Entries for sorting groups by their summaries, including the format string for a sort
        // entry and the group summary editor entry.
        case GridControlStringId.MenuColumnResetGroupSummarySort:
          return DevExpressResources.GridControlStringId_MenuColumnResetGroupSummarySort;
        case GridControlStringId.MenuColumnSortGroupBySummaryMenu:
          return DevExpressResources.GridControlStringId_MenuColumnSortGroupBySummaryMenu;
        case GridControlStringId.MenuColumnGroupSummarySortFormat:
          return DevExpressResources.GridControlStringId_MenuColumnGroupSummarySortFormat;
        case GridControlStringId.MenuColumnGroupSummaryEditor:
          return DevExpressResources.GridControlStringId_MenuColumnGroupSummaryEditor;
        // Show and hide column chooser are separate ids, so both states of that menu entry need a
        // resource.
        case GridControlStringId.MenuColumnShowColumnChooser:
          return DevExpressResources.GridControlStringId_MenuColumnShowColumnChooser;
        case GridControlStringId.MenuColumnHideColumnChooser:
          return DevExpressResources.GridControlStringId_MenuColumnHideColumnChooser;
        // Footer context menu entries, one per aggregate, plus the customize entry that leads to
        // the summary editor.
        case GridControlStringId.MenuFooterSum:
          return DevExpressResources.GridControlStringId_MenuFooterSum;
        case GridControlStringId.MenuFooterMax:
          return DevExpressResources.GridControlStringId_MenuFooterMax;
        case GridControlStringId.MenuFooterMin:
          return DevExpressResources.GridControlStringId_MenuFooterMin;
        case GridControlStringId.MenuFooterCount:
          return DevExpressResources.GridControlStringId_MenuFooterCount;
        case GridControlStringId.MenuFooterAverage:
          return DevExpressResources.GridControlStringId_MenuFooterAverage;
        case GridControlStringId.MenuFooterCustomize:
          return DevExpressResources.GridControlStringId_MenuFooterCustomize;
        // Captions of the summary editor: separate form captions for group and total summaries,
        // and the captions of its items and order tabs.
        case GridControlStringId.GroupSummaryEditorFormCaption:
          return DevExpressResources.GridControlStringId_GroupSummaryEditorFormCaption;
        case GridControlStringId.TotalSummaryEditorFormCaption:
          return DevExpressResources.GridControlStringId_TotalSummaryEditorFormCaption;
        case GridControlStringId.SummaryEditorFormItemsTabCaption:
          return DevExpressResources.GridControlStringId_SummaryEditorFormItemsTabCaption;
        case GridControlStringId.SummaryEditorFormOrderTabCaption:
          return DevExpressResources.GridControlStringId_SummaryEditorFormOrderTabCaption;
        // Best-fit entries for a single column and for all columns.
        case GridControlStringId.MenuColumnBestFit:
          return DevExpressResources.GridControlStringId_MenuColumnBestFit;
        case GridControlStringId.MenuColumnBestFitColumns:
          return DevExpressResources.GridControlStringId_MenuColumnBestFitColumns;
        // Unbound expression editor entry of the column menu.
        case GridControlStringId.MenuColumnUnboundExpressionEditor:
          return DevExpressResources.GridControlStringId_MenuColumnUnboundExpressionEditor;
        // Filter entries of the column menu and the filter editor's window title.
        case GridControlStringId.MenuColumnClearFilter:
          return DevExpressResources.GridControlStringId_MenuColumnClearFilter;
        case GridControlStringId.MenuColumnFilterEditor:
          return DevExpressResources.GridControlStringId_MenuColumnFilterEditor;
        case GridControlStringId.FilterEditorTitle:
          return DevExpressResources.GridControlStringId_FilterEditorTitle;
        // Fixed-column submenu: its caption and the none, left and right choices, each resolved
        // separately.
        case GridControlStringId.MenuColumnFixedStyle:
          return DevExpressResources.GridControlStringId_MenuColumnFixedStyle;
        case GridControlStringId.MenuColumnFixedNone:
          return DevExpressResources.GridControlStringId_MenuColumnFixedNone;
        case GridControlStringId.MenuColumnFixedLeft:
          return DevExpressResources.GridControlStringId_MenuColumnFixedLeft;
        case GridControlStringId.MenuColumnFixedRight:
          return DevExpressResources.GridControlStringId_MenuColumnFixedRight;
        // Group interval submenu for grouping by values: its caption and the none, day, month,
        // year and smart choices.
        case GridControlStringId.MenuColumnGroupInterval:
          return DevExpressResources.GridControlStringId_MenuColumnGroupInterval;
        case GridControlStringId.MenuColumnGroupIntervalNone:
          return DevExpressResources.GridControlStringId_MenuColumnGroupIntervalNone;
        case GridControlStringId.MenuColumnGroupIntervalDay:
          return DevExpressResources.GridControlStringId_MenuColumnGroupIntervalDay;
        case GridControlStringId.MenuColumnGroupIntervalMonth:
          return DevExpressResources.GridControlStringId_MenuColumnGroupIntervalMonth;
        case GridControlStringId.MenuColumnGroupIntervalYear:
          return DevExpressResources.GridControlStringId_MenuColumnGroupIntervalYear;
        case GridControlStringId.MenuColumnGroupIntervalSmart:
          return DevExpressResources.GridControlStringId_MenuColumnGroupIntervalSmart;
      }
      // Reached only by ids with no case above. GridControlResXLocalizer supplies their text, so
      // grid strings that this switch does not list still get a value instead of failing.
      return base.GetLocalizedString(id);
    }
  }
}
