/*
 * A WPF code-behind view that shows route summary figures in a resolved entity grid, driven by a
 * PlottedRouteSummaryViewModel held in its DataContext. The constructor loads saved settings,
 * pushes the saved aggregation and time unit into the view model, then assigns it; the
 * DataContextChanged handler then builds the grid through InitializeControl. The grid is built
 * either by day or by week: a descriptor list for the aggregation type is resolved, filtered to a
 * fixed set of identifiers, reordered, retitled and bound, and any saved layout XML is restored.
 * View model events pause and resume grid updates and rebuild the grid when the aggregation or
 * time unit changes. Unloading writes the layout and choices back to the settings object, and the
 * export command writes out the grid when the view model has routes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using PlottedRouteSummaryResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources.PlottedRouteSummaryView;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// PlottedRouteSummaryView.xaml 的交互逻辑
    /// </summary>
    public partial class PlottedRouteSummaryView : BaseView
    {
        /// <summary>
        /// 上下文感知服务提供程序
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// 计划路线摘要网格控件
        /// </summary>
        private EntityGridControl<TerritoryWeek> _plottedRouteSummaryGrid;

        /// <summary>
        /// 按星期几显示的属性列表
        /// </summary>
        private static readonly List<string> _plottedRouteSummaryByDayOfWeekPropertyIdentifiers = new List<string>
        {
            "number_of_serviceable_stops",
            "total_delivery_quantities_size1",
            "total_delivery_quantities_size2",
            "total_delivery_quantities_size3",
            "total_time",
            "total_distance",
            "total_cost",
            "size_1_variance",
            "size_2_variance",
            "size_3_variance"
        };

        /// <summary>
        /// 显示按周计算的属性列表
        /// </summary>
        private static readonly List<string> _plottedRouteSummaryByWeekPropertyIdentifiers = new List<string>
        {
            "time_unit_number",
            "number_of_serviceable_stops",
            "total_delivery_quantities_size1",
            "total_delivery_quantities_size2",
            "total_delivery_quantities_size3",
            "total_time",
            "total_distance",
            "total_cost",
            "size_1_variance",
            "size_2_variance",
            "size_3_variance"
        };

        /// <summary>
        /// 保存的视图设置
        /// </summary>
        private TerritoryMapViewSettings _settings;

        /// <summary>
        /// 构造
        /// </summary>
        public PlottedRouteSummaryView()
        {
            // 用于呈现InitializeComponent由设计器创建的代码
            InitializeComponent();

            // 在设计模式下,立即返回
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // In the designer nothing below runs, so _container, _settings and the view model
                // stay unset and only the XAML is shown.
                return;
            }

            // 获得服务解析器
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // 检索保存的设置
            var manifestPersistableSettings = _container.Resolve<ManifestPersistableSettings>();
            // _settings can be null, and every later use of it checks for that before reading or
            // writing.
            _settings = manifestPersistableSettings.TerritoryMapViewSettings;

            // 监听数据上下文变化
            DataContextChanged += PlottedRouteSummaryViewDataContextChanged;

            // 获得视图模型
            var plottedRouteSummaryViewModel = ServiceLocator.Current.GetInstance<PlottedRouteSummaryViewModel>();
            // Without saved settings the view model keeps its own aggregation and summary method.
            if (_settings != null)
            {
                // 获得保存的报表视图布局
                plottedRouteSummaryViewModel.AggregationType = _settings.PlottedRouteSummaryAggregationType;
                // These are set before the view model becomes the DataContext, so the first grid
                // build already uses the saved time unit.
                plottedRouteSummaryViewModel.SummarizeByMethod = _settings.PlottedRouteSummaryTimeUnitType;
            }

            // 设置视图模型
            ViewModel = plottedRouteSummaryViewModel;

            // 监控网格及评估事件
            ViewModel.BeginCalculatedValuesUpdate += ViewModelBeginCalculatedValuesUpdate;
            // The ViewModel getter reads DataContext, so these subscriptions must come after the
            // assignment above; before it, ViewModel would be null and the += would throw.
            ViewModel.EndCalculatedValuesUpdate += ViewModelEndCalculatedValuesUpdate;
            // A summary method change saves and then clears the stored layout before rebuilding,
            // while an aggregation change rebuilds the grid and restores the stored layout.
            ViewModel.SummarizeMethodChanged += ViewModelSummarizeMethodChanged;
            // The aggregation handler reuses the existing grid and reapplies whatever layout XML
            // was last saved, which may not include column changes made on screen since then.
            ViewModel.AggregationTypeChanged += ViewModelAggregationTypeChanged;

            // 配置出口命令
            ExportCommand = new DelegateCommandEx(
                ExportAllItemsExecute,
                ExportCanExecute,
                true);
        }

        /// <summary>
        /// 在根目录下的数据ViewModel对象上下文
        /// </summary>
        public PlottedRouteSummaryViewModel ViewModel
        {
            get
            {
                // Returns null when DataContext is unset or holds another type; ExportCanExecute
                // relies on that null check.
                return DataContext as PlottedRouteSummaryViewModel;
            }

            set
            {
                // Assigning a different value raises DataContextChanged, which runs
                // InitializeControl and builds a new grid.
                DataContext = value;
            }
        }

        /// <summary>
        /// 出口命令通过UI处理事件
        /// </summary>
        public ICommand ExportCommand { get; private set; }

        /// <summary>
        ///  初始化网格的属性
        /// </summary>
        private void InitializeControl()
        {
            // 解析网格控件实例
            _plottedRouteSummaryGrid = _container.Resolve<EntityGridControl<TerritoryWeek>>();

            // 配置网格
            _plottedRouteSummaryGrid.DataContext = DataContext;
            // No row selection and no cell navigation: the grid is a display-only summary.
            _plottedRouteSummaryGrid.SelectionMode = MultiSelectMode.None;
            _plottedRouteSummaryGrid.TableView.NavigationStyle = GridViewNavigationStyle.None;

            // 根据摘要方式配置网格
            switch (ViewModel.SummarizeByMethod)
            {
                // 星期几
                case PlottedRouteSummaryTimeUnitType.Day:
                    // Only Day and Week are handled; any other SummarizeByMethod value leaves the
                    // new grid unconfigured but still placed in the placeholder.
                    ConfigureGridForSummaryByDay();
                    break;

                // 周
                case PlottedRouteSummaryTimeUnitType.Week:
                    ConfigureGridForSummaryByWeek();
                    break;
            }

            // Each call resolves a fresh grid and replaces the placeholder content; if the XAML
            // has no element with this name, the grid is built but never shown.
            var placeholder = FindName("PlottedRouteSummaryGridPlaceholder") as ContentControl;
            if (placeholder != null)
            {
                placeholder.Content = _plottedRouteSummaryGrid;
            }
        }

        /// <summary>
        /// 配置网格由星期几来总结
        /// </summary>
        private void ConfigureGridForSummaryByDay()
        {
            // 确定聚合类型
            var aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Totals;
            // Maps the view model's aggregation enum onto the descriptor list's enum. Any value
            // other than Averages, Minimums or Maximums falls back to Totals; for example,
            // Maximums resolves the Maximums descriptors.
            if (ViewModel.AggregationType == RouteSummaryAggregationType.Averages)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Averages;
            }
            else if (ViewModel.AggregationType == RouteSummaryAggregationType.Minimums)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Minimums;
            }
            else if (ViewModel.AggregationType == RouteSummaryAggregationType.Maximums)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Maximums;
            }

            // 在聚合类型解决属性清单 
            var propertyDescriptors = _container.Resolve<TerritoryWeekPropertyDescriptorList>(
                new ParameterOverride("aggregationType", aggregationType));

            // 默认显示属性的一个子集
            propertyDescriptors.RemoveAll(pd => !_plottedRouteSummaryByDayOfWeekPropertyIdentifiers.Contains(pd.Identifier));

            // 创建时间列
            var dayColumn = TerritoryWeekPropertyDescriptorList.CreateDescriptionPropertyDescriptor();
            // Fixed to the left, so the day label column stays in view while the figure columns
            // scroll horizontally.
            dayColumn.ListViewLockMode = FixedStyle.Left;
            // The day layout adds this description column at index 0. The week layout has no such
            // column and instead locks whatever descriptor ends up first.
            dayColumn.Title = PlottedRouteSummaryResources.DayCaption;

            // 插入时间列
            propertyDescriptors.Insert(0, dayColumn);

            // 将站点计数属性移动到第二个位置
            var stopCountPropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "number_of_serviceable_stops");
            // Positions count after each removal. With the day column at 0, the stop count goes to
            // index 1, and total cost goes to index 4 of the list without it, so it becomes the
            // fifth column. Insert(4) needs at least four remaining descriptors, or List.Insert
            // throws ArgumentOutOfRangeException.
            if (stopCountPropertyDescriptor != null)
            {
                propertyDescriptors.Remove(stopCountPropertyDescriptor);
                propertyDescriptors.Insert(1, stopCountPropertyDescriptor);
            }

            // 把总费用属性移动到第5位
            var totalCostPropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "total_cost");
            if (totalCostPropertyDescriptor != null)
            {
                propertyDescriptors.Remove(totalCostPropertyDescriptor);
                propertyDescriptors.Insert(4, totalCostPropertyDescriptor);
            }

            // 根据网格的时间单位修改属性标题
            UpdateTerritoryTimeUnitDescriptorTitles(propertyDescriptors);

            // 初始网格数据绑定
            _plottedRouteSummaryGrid.EntityPropertyDescriptorList = propertyDescriptors;
            // Columns are built from the descriptor list as it stands now, so filtering, ordering
            // and titles must all be finished before this call.
            _plottedRouteSummaryGrid.PopulateGridColumns();

            // 配置数据绑定
            _plottedRouteSummaryGrid.SetItemsSourceBinding("TerritoryWeekDays");
            // Day rows come from the TerritoryWeekDays path, while the week layout binds
            // TerritoryWeeks; the grid's DataContext was set to the view model in
            // InitializeControl.
            _plottedRouteSummaryGrid.SetDataBindings();
            _plottedRouteSummaryGrid.MultiSelect = false;
            _plottedRouteSummaryGrid.ShowDefaultContextMenuItems = false;
            _plottedRouteSummaryGrid.AllowDragDrop = false;
            _plottedRouteSummaryGrid.TableView.ShowAutoFilterRow = false;
            _plottedRouteSummaryGrid.ShowBorder = false;
            // Only the day layout disables column sorting, so day rows keep the order of their
            // source; the week layout leaves sorting as the grid provides it.
            _plottedRouteSummaryGrid.DisableColumnSorting();

            // 还原网格配置
            RestoreGridLayout();
        }

        /// <summary>
        ///    网格星期聚合
        /// </summary>
        private void ConfigureGridForSummaryByWeek()
        {
            // 确定聚合类型
            var aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Totals;
            // Same mapping as the day layout: anything but Averages, Minimums or Maximums gives
            // Totals.
            if (ViewModel.AggregationType == RouteSummaryAggregationType.Averages)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Averages;
            }
            else if (ViewModel.AggregationType == RouteSummaryAggregationType.Minimums)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Minimums;
            }
            else if (ViewModel.AggregationType == RouteSummaryAggregationType.Maximums)
            {
                aggregationType = TerritoryWeekPropertyDescriptorList.TerritoryWeekAggregationType.Maximums;
            }

            // 从聚合类型检索属性清单
            var propertyDescriptors = _container.Resolve<TerritoryWeekPropertyDescriptorList>(
                new ParameterOverride("aggregationType", aggregationType));

            // 默认显示属性的一个子集
            propertyDescriptors.RemoveAll(pd => !_plottedRouteSummaryByWeekPropertyIdentifiers.Contains(pd.Identifier));

            // 将站点计数属性移动到第二个位置
            var stopCountPropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "number_of_serviceable_stops");
            // With no inserted label column here, index 1 is the slot right after whatever
            // descriptor the filtered list keeps first, and index 0 is the one locked to the left
            // below.
            if (stopCountPropertyDescriptor != null)
            {
                propertyDescriptors.Remove(stopCountPropertyDescriptor);
                propertyDescriptors.Insert(1, stopCountPropertyDescriptor);
            }

            // 把总费用属性移动到第5位
            var totalCostPropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "total_cost");
            if (totalCostPropertyDescriptor != null)
            {
                propertyDescriptors.Remove(totalCostPropertyDescriptor);
                propertyDescriptors.Insert(4, totalCostPropertyDescriptor);
            }

            // 锁定时间单位号的位置
            propertyDescriptors[0].ListViewLockMode = FixedStyle.Left;

            // 根据网格的时间单位修改属性标题
            UpdateTerritoryTimeUnitDescriptorTitles(propertyDescriptors);

            // 初始网格数据绑定
            _plottedRouteSummaryGrid.EntityPropertyDescriptorList = propertyDescriptors;
            // Titles were already changed above, so the columns take the resource captions.
            _plottedRouteSummaryGrid.PopulateGridColumns();

            // 绑定的数据列配置
            _plottedRouteSummaryGrid.SetItemsSourceBinding("TerritoryWeeks");
            // Bound to TerritoryWeeks, so each row is one week rather than one day.
            _plottedRouteSummaryGrid.SetDataBindings();
            _plottedRouteSummaryGrid.MultiSelect = false;
            _plottedRouteSummaryGrid.ShowDefaultContextMenuItems = false;
            _plottedRouteSummaryGrid.AllowDragDrop = false;
            _plottedRouteSummaryGrid.TableView.ShowAutoFilterRow = false;
            _plottedRouteSummaryGrid.ShowBorder = false;

            // 还原网格配置
            RestoreGridLayout();
        }

        /// <summary>
        /// 从以前的保存并还原网格配置
        /// </summary>
        private void RestoreGridLayout()
        {
            // A stored layout is applied only when both the grid and the settings exist; after a
            // summary method change the layout is null, so the rebuilt grid keeps the descriptor
            // order set above.
            if (_plottedRouteSummaryGrid != null && _settings != null && _settings.PlottedRouteSummaryGridLayout != null)
            {
                _plottedRouteSummaryGrid.RestoreLayoutFromXML(_settings.PlottedRouteSummaryGridLayout, true);
            }
        }

        /// <summary>
        /// 保存网格配置
        /// </summary>
        private void SaveGridLayout()
        {
            // Writes into the settings object resolved in the constructor; it does nothing before
            // the grid exists or when no settings were found.
            if (_plottedRouteSummaryGrid != null && _settings != null)
            {
                // Saves the grid's current layout as XML, which RestoreGridLayout reads back on
                // the next build.
                _settings.PlottedRouteSummaryGridLayout = _plottedRouteSummaryGrid.GetLayoutXML();
                // Aggregation and time unit are stored with the layout, so the constructor can
                // restore them when the view is next created.
                _settings.PlottedRouteSummaryAggregationType = ViewModel.AggregationType;
                _settings.PlottedRouteSummaryTimeUnitType = ViewModel.SummarizeByMethod;
            }
        }

        /// <summary>
        /// 更新列标题
        /// </summary>
        /// <param name="propertyDescriptors">列翻译列表</param>
        private static void UpdateTerritoryTimeUnitDescriptorTitles(List<EntityPropertyDescriptor> propertyDescriptors)
        {
            // 设置成本标题
            var totalCostPropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "total_cost");
            // Each caption replaces the descriptor's default title only if that identifier
            // survived the filter; a missing one is skipped.
            if (totalCostPropertyDescriptor != null)
            {
                totalCostPropertyDescriptor.Title = PlottedRouteSummaryResources.CostCaption;
            }

            // 设置运行时间标题
            var totalRunTimePropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "total_time");
            if (totalRunTimePropertyDescriptor != null)
            {
                totalRunTimePropertyDescriptor.Title = PlottedRouteSummaryResources.RunTimeCaption;
            }

            // 修改总距离泛型属性
            var totalDistancePropertyDescriptor = propertyDescriptors.FirstOrDefault(pd => pd.Identifier == "total_distance");
            if (totalDistancePropertyDescriptor != null)
            {
                totalDistancePropertyDescriptor.Title = PlottedRouteSummaryResources.DistanceCaption;
            }

            // 数量显示
            foreach (var pd in propertyDescriptors.Where(pd => pd.Identifier.Contains("total_delivery_quantities")))
            {
                // 取标识的最后一个数字
                var bu = Int32.Parse(pd.Identifier.Last().ToString(CultureInfo.InvariantCulture));
                // The last character of the identifier selects the unit:
                // "total_delivery_quantities_size2" ends in '2', giving 2 and the Size2 alias. A
                // digit other than 1 to 3 leaves the alias empty, and a non-digit makes
                // Int32.Parse throw FormatException; both identifier lists contain only size1 to
                // size3.
                var businessUnit = String.Empty;

                // 分解
                switch (bu)
                {
                    // 1尺寸
                    case 1:
                        businessUnit = BusinessUnitAliasTool.Size1;
                        break;

                    // 2尺寸
                    case 2:
                        businessUnit = BusinessUnitAliasTool.Size2;
                        break;

                    // 3尺寸
                    case 3:
                        businessUnit = BusinessUnitAliasTool.Size3;
                        break;
                }

                // The delivery caption and the business-unit alias are the two format arguments,
                // so each quantity column title names its own size.
                var title = String.Format(ProjectResources.QuantitiesTitleFormat, PlottedRouteSummaryResources.DeliveryCaption, businessUnit);

                // Changing Title here changes the descriptor in the list, which is why the callers
                // run this before PopulateGridColumns.
                pd.Title = title;
            }
        }

        /// <summary>
        /// 计划路线数据上下文更改事件处理
        /// </summary>
        /// <param name="sender">数据上下文的发送者</param>
        /// <param name="e">事件参数</param>
        private void PlottedRouteSummaryViewDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // 请求出视图模式实例
            var plottedRouteSummaryViewModel = DataContext as PlottedRouteSummaryViewModel;

            // 初始网格
            if (plottedRouteSummaryViewModel != null)
            {
                // Any non-null view model in DataContext builds a new grid; switching to another
                // type keeps the current grid.
                InitializeControl();
            }
        }

        /// <summary>
        /// 视图模型开始更新事件处理
        /// </summary>
        /// <param name="sender">更新的视图模型上下文</param>
        /// <param name="e">事件参数</param>
        private void ViewModelBeginCalculatedValuesUpdate(object sender, EventArgs e)
        {
            // 挂起网格数据更新
            _plottedRouteSummaryGrid.BeginDataUpdate();
        }

        /// <summary>
        /// 视图模型活动更新后事件处理
        /// </summary>
        /// <param name="sender">更新的视图模型上下文</param>
        /// <param name="e">事件参数</param>
        private void ViewModelEndCalculatedValuesUpdate(object sender, EventArgs e)
        {
            // 重新计算值显示的网格重启数据
            _plottedRouteSummaryGrid.EndDataUpdate();
        }

        /// <summary>
        /// 视图模型聚类变化事件处理
        /// </summary>
        /// <param name="sender">更新的视图模型上下文</param>
        /// <param name="e">事件参数</param>
        private void ViewModelAggregationTypeChanged(object sender, EventArgs e)
        {
            // 根据摘要方式配置网格
            switch (ViewModel.SummarizeByMethod)
            {
                // 按天总结
                case PlottedRouteSummaryTimeUnitType.Day:
                    // Rebuilds the columns on the current grid for the new aggregation, keeping
                    // the current time unit.
                    ConfigureGridForSummaryByDay();
                    break;

                // 按周总结
                case PlottedRouteSummaryTimeUnitType.Week:
                    ConfigureGridForSummaryByWeek();
                    break;
            }
        }

        /// <summary>
        /// 处理视图模型摘要法变化事件
        /// </summary>
        /// <param name="sender">更新的视图模型上下文</param>
        /// <param name="e">事件参数</param>
        private void ViewModelSummarizeMethodChanged(object sender, EventArgs e)
        {
            // 保存网格设置,之前摘要方式的布局不适用于新网格
            SaveGridLayout();
            // SaveGridLayout has just stored the old layout together with the current aggregation
            // and time unit; the layout is dropped next because the new column set differs from
            // the old one.
            if (_settings != null)
            {
                // With the layout cleared, RestoreGridLayout in the rebuild below finds nothing,
                // so the new grid starts from the descriptor order.
                _settings.PlottedRouteSummaryGridLayout = null;
            }

            // 据摘要方式配置网格
            switch (ViewModel.SummarizeByMethod)
            {
                // 按天总结
                case PlottedRouteSummaryTimeUnitType.Day:
                    // Builds the layout for the new time unit on the current grid.
                    ConfigureGridForSummaryByDay();
                    break;

                // 按周总结
                case PlottedRouteSummaryTimeUnitType.Week:
                    ConfigureGridForSummaryByWeek();
                    break;
            }
        }

        /// <summary>
        /// 当前计划路线摘要视图卸载视图事件处理程序
        /// </summary>
        /// <param name="sender">视图控件发出的请求</param>
        /// <param name="e">事件参数</param>
        private void PlottedRouteSummaryViewOnUnloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Stores the layout, aggregation and time unit in the settings object when the view
            // leaves the visual tree.
            SaveGridLayout();
        }

        /// <summary>
        /// 将处理所有的项目出口事件
        /// </summary>
        private void ExportAllItemsExecute()
        {
            // Exports the grid currently held in the field, which is the one last built by
            // InitializeControl.
            GridExportTool.ExportGrid(_plottedRouteSummaryGrid, String.Empty, true);
        }

        /// <summary>
        /// 确定一切是否可以导出
        /// </summary>
        /// <returns>boolean值表达能否</returns>
        private bool ExportCanExecute()
        {
            // 是否有项目
            return ViewModel != null && ViewModel.Routes != null && ViewModel.Routes.Any();
        }
    }
}
