/*
 * Dialog view that, at run time, resolves its PurchasedFeaturesViewModel from the service locator
 * and uses it as its DataContext.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for PurchasedFeaturesView.xaml
    /// </summary>
    public partial class PurchasedFeaturesView : BaseDialogView, IPurchasedFeaturesView
    {
        /// <summary>
        /// Constructor overload.
        /// </summary>
        public PurchasedFeaturesView()
        {
            InitializeComponent();
            // In the designer the constructor stops here, so no service locator is needed to show
            // the markup.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            DataContext = ServiceLocator.Current.GetInstance<PurchasedFeaturesViewModel>();
        }

        /// <summary>
        /// Gets the ViewModel using for the associated view.
        /// </summary>
        public PurchasedFeaturesViewModel ViewModel
        {
            // Returns null when the DataContext has been replaced by something else.
            get { return DataContext as PurchasedFeaturesViewModel; }
            set { DataContext = value; }
        }
    }



}
