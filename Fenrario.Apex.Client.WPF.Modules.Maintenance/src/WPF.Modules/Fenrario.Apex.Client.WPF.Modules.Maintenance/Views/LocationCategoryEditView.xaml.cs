/*
 * Code-behind for the location category editor that supplies what a standard entity editor needs.
 * It reads the view model from the DataContext, and the constructor sets flags that enable
 * standard descriptions and show the identifier.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;


namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class LocationCategoryEditView : IStandardEntityView<LocationCategory>
    {
        public LocationCategoryEditView()
            : base()
        {
            InitializeComponent();

            IsStandardDescribable = true;
            IsIdentifierVisible = true;
        }

        public IEntityViewModel<LocationCategory> ViewModel
        {
            // Returns null when the DataContext is not a LocationCategory entity view model.
            get { return DataContext as IEntityViewModel<LocationCategory>; }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }
    }
}
