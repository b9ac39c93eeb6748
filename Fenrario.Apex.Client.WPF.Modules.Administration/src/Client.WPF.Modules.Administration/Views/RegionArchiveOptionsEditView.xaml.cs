/*
 * Code-behind for the Region archive options edit view. It only loads its XAML and exposes the
 * DataContext as a typed IEntityViewModel<Region>. Its entity-view, resizing and closeable roles
 * come from BaseEntityView and the listed interfaces, with no extra code here.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionArchiveOptionsEditView.xaml
    /// </summary>
    public partial class RegionArchiveOptionsEditView : BaseEntityView, IEntityView<Region>, IResizingAwareView, ICloseableView
    {
        //Constructors
        public RegionArchiveOptionsEditView()
        {
            InitializeComponent();
        }

        //Public properties
        public IEntityViewModel<Region> ViewModel
        {
            // Returns null when the DataContext is not an IEntityViewModel<Region>. Setting it
            // replaces the DataContext that all bindings use.
            get { return DataContext as IEntityViewModel<Region>; }
            set { DataContext = value; }
        }
    }
}
