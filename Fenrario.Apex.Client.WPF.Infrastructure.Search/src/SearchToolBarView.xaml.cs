/*
 * Handles search requests from the toolbar's search box. A request for a string that an open
 * search view in the workspace region already shows brings that view to the front; any other
 * string gets a new search view from the service locator, which is then added. The history
 * identifier is passed straight through to the search box.
 */
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Search.Views
{
         public partial class SearchToolBarView : BaseView
    {
        public SearchToolBarView()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because the property setter writes to
            // searchBox, which only exists once the component is initialized.
            HistoryIdentifier = "GeneralSearchHistory";
        }

        public string HistoryIdentifier { get { return searchBox.HistoryIdentifier; } set { searchBox.HistoryIdentifier = value; } }

        private void SearchBox_Search(object sender, SearchEventArgs e)
        {
            if (RegionTool.RegionExists("WorkspaceRegion"))
            {
                IViewsCollection views = RegionTool.GetViews("WorkspaceRegion");

                if (views != null)
                {
                    foreach (var view in views)
                    {
                        if (view is SearchView)
                        {
                            SearchView searchView = (SearchView)view;

                            // String equality is ordinal and case-sensitive, so "Foo" and "foo"
                            // get separate views.
                            if (searchView.ViewModel.SearchString == e.SearchString)
                            {
                                searchView.BringToFront(null);
                                // Returning here stops a duplicate view from being created for the
                                // same search.
                                return;
                            }
                        }
                    }
                }
            }

            SearchView newView = ServiceLocator.Current.GetInstance<SearchView>();

            newView.ViewModel.SearchString = e.SearchString;
            RegionTool.AddView(newView, null);
        }
    }
}
