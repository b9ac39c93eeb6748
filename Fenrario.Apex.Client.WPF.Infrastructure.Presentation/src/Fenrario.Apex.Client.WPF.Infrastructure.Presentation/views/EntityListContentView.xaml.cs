using System;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityListContentView.xaml
    /// </summary>
    public partial class EntityListContentView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityListContentView"/> class.
        /// </summary>
        public EntityListContentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler for <see cref="SearchBox.Search"/>
        /// </summary>
        /// <param name="sender">The object where the Search event has been attached</param>
        /// <param name="e">SearchEventArgs object holding information about search string entered</param>
        private void SearchBox_Search(object sender, SearchEventArgs e)
        {
            // With no subscribers the search string is ignored.
            if (SearchEntities != null)
            {
                SearchEntities(e.SearchString);
            }
        }

        /// <summary>
        /// Event handler for preview key press in tool bar
        /// Prevents to focus tool bar and textbox on tab key
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.
        /// This event data reports details about the <see cref="Keyboard.KeyDown"/>.</param>
        private void OnToolbarPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.FocusedElement is TextBox)
            {
                if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Tab)
                {
                    if (e.Key == Key.Tab)
                    {
                        // Tab moves focus to the grid last passed to SetGridContent, within the
                        // grid's own focus scope, so focus skips the rest of the toolbar.
                        FocusManager.SetFocusedElement(FocusManager.GetFocusScope(GridControl), GridControl);
                    }

                    // Left, Right and Tab are consumed only while a TextBox has focus, so the
                    // toolbar cannot move focus on these keys; all other keys pass through.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets <see cref="BaseGridControl"/>
        /// </summary>
        public BaseGridControl GridControl { get; set; }

        /// <summary>
        /// Gets or sets the parent view
        /// </summary>
        public UserControl ParentView { get; set; }

        /// <summary>
        /// Occurs when a search string is entered
        /// </summary>
        public event Action<string> SearchEntities;

        /// <summary>
        /// Sets content in <see cref="BaseGridControl"/>
        /// </summary>
        /// <typeparam name="T">Domain entity type being displayed by grid</typeparam>
        /// <param name="gridControl">Parameter input representing <see cref="EntityGridControl{T}"/></param>
        public void SetGridContent<T>(EntityGridControl<T> gridControl) where T : DomainEntity
        {
            GridPlaceHolder.Content = gridControl;
            // The path "ScrollLock" resolves against the grid's DataContext, so the bound value
            // comes from whatever view model that context holds.
            gridControl.SetBinding(BaseGridControl.ScrollLockProperty, "ScrollLock");
            // Kept so the Tab handler has a focus target.
            GridControl = gridControl;
        }

        public DevExpress.Xpf.Bars.Bar ActionBar => ActionsBar;
    }
}
