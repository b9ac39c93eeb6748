/*
 * Hosts a master view in a placeholder and a set of detail views as tabs. Each detail tab's index
 * is remembered by its title so that it can later be selected by that title.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityMasterDetailContentView.xaml
    /// </summary>
    public partial class EntityMasterDetailContentView
    {
        private readonly Dictionary<string, int> _tabItemTitleIndex;

        public EntityMasterDetailContentView()
        {
            InitializeComponent();
            _tabItemTitleIndex = new Dictionary<string, int>();
        }

        public void SetMarterEntitiesView(FrameworkElement view)
        {
            MasterEntitiesViewPlaceholder.Content = view;
        }

        public void AddDetailEntitiesView(FrameworkElement view, string title)
        {
            DetailEntitiesTabControl.Items.Add(CreateTabItem(view, title));
            // The new tab's index is Count - 1, so the third tab added maps to 2. Dictionary.Add
            // throws on a repeated title, after the tab has already been added to the control.
            _tabItemTitleIndex.Add(title, DetailEntitiesTabControl.Items.Count-1);
        }

        public void SelectDetailEntities(string title)
        {
           // A title that was never added throws KeyNotFoundException from the dictionary lookup.
           DetailEntitiesTabControl.SelectedIndex = _tabItemTitleIndex[title];
        }

        private DXTabItem CreateTabItem(FrameworkElement content, string header)
        {
            return new DXTabItem
                       {
                           Header = header,
                           Content = content
                       };
        }
    }
}
