/*
 * Places an entity grid inside this user control and gives it keyboard focus once the control has
 * loaded. SetGridControl puts the caller's grid into the named entityGridControl host. The
 * interface's DataContext simply passes through to the control's own DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityLookupContentView.xaml
    /// </summary>
    public partial class EntityLookupContentView : UserControl, IEntityLookupContentView
    {
        public EntityLookupContentView()
        {
            InitializeComponent();
        }

        public void SetGridControl<T>(EntityGridControl<T> gridControl) where T : DomainEntity
        {
            this.entityGridControl.Content = gridControl;
        }
        
        
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.entityGridControl.Focus();
        }
        /// <summary>
        /// Implemented explicitly, so code holding the view through IEntityLookupContentView reads
        /// and writes the same DataContext that WPF bindings use.
        /// </summary>
        object IEntityLookupContentView.DataContext
        {
            get
            {
                return this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
