/*
 * Keeps the layover suggestion grid and a LayoverBaseViewModel in step. When the view model
 * reports new suggestions, the grid selects, focuses and scrolls to the view model's selected
 * suggestion, or to row 0 if there is none. A new selection in the grid is written back to the
 * view model. A double-click on a data row runs the view model's SaveCommand with its DialogView
 * when CanSave allows it.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings.Extension;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using static Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for LayoverBaseEditView.xaml
    /// </summary>
    public partial class LayoverBaseEditView
    {
        public LayoverBaseEditView()
        {
            // The handler is attached before InitializeComponent, so a DataContext set while the
            // XAML loads is still seen.
            this.DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            SuggestionResultsGrid.SelectedItemChanged += SuggestionResultsGridOnSelectedItemChanged;
            SuggestionResultsGrid.TableView.RowDoubleClick += SuggestionResultsGridOnRowDoubleClick;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = DataContext as LayoverBaseViewModel;
            if (viewModel != null)
            {
                // This subscribes to each LayoverBaseViewModel that becomes the DataContext.
                viewModel.SuggestionsChanged += ViewModelOnSuggestionsChanged;
            }
        }

        private void ViewModelOnSuggestionsChanged(object sender, System.EventArgs e)
        {
            if (!(DataContext is LayoverBaseViewModel))
            {
                return;
            }

            var suggestions = ((LayoverBaseViewModel)DataContext).SuggestionResults;
            var selectedSuggestion = ((LayoverBaseViewModel)DataContext).SelectedLayoverSuggestion;
            // Row 0 is the default when nothing is selected. If the selected suggestion is not in
            // the list, IndexOf gives -1.
            var selectedSuggestionIndex = 0;
            if (selectedSuggestion != null)
            {
                selectedSuggestionIndex = suggestions.IndexOf(selectedSuggestion);
            }
            // The grid gets focus before the selection and the focused row are set, and the table
            // view gets focus last, so keyboard input lands on the chosen row.
            SuggestionResultsGrid.Focus();
            SuggestionResultsGrid.SelectItem(selectedSuggestionIndex);
            SuggestionResultsGrid.TableView.MoveFocusedRow(selectedSuggestionIndex);
            SuggestionResultsGrid.TableView.Focus();
        }

        private void SuggestionResultsGridOnSelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs e)
        {
            var suggestion = e.NewItem as Suggestion;
            var viewModel = DataContext as LayoverBaseViewModel;
            // When the selection is cleared, NewItem is null, and the view model keeps its earlier
            // suggestion.
            if (suggestion != null && viewModel != null)
            {
                viewModel.SelectedLayoverSuggestion = suggestion;
            }
        }

        private void SuggestionResultsGridOnRowDoubleClick(object sender, DevExpress.Xpf.Grid.RowDoubleClickEventArgs e)
        {
            var rowHandle = e.HitInfo.RowHandle;
            var viewModel = DataContext as LayoverBaseViewModel;
            if (viewModel == null) return;

            // InvalidRowHandle means the double-click missed a data row, for example on a header,
            // so nothing is saved.
            if (rowHandle != GridControl.InvalidRowHandle && viewModel.CanSave())
            {
                viewModel.SaveCommand.Execute(viewModel.DialogView);
            }
        }
    }

}
