/*
 * Code-behind for a BusinessUnit entity view that adds the string dependency property
 * DataFeedUrlValidatorExpression, so the XAML or a host can bind or set the expression like any
 * WPF property. It also exposes its DataContext as a typed ViewModel.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for BusinessUnitExternalDataFeedEditView.xaml
    /// </summary>
    public partial class BusinessUnitExternalDataFeedEditView : BaseEntityView, IEntityView<BusinessUnit>
    {
        #region Construction and Finalization

        //---------------------------------------------------------------------
        public BusinessUnitExternalDataFeedEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public string DataFeedUrlValidatorExpression
        {
            // Reads through the dependency property system, so a value supplied by a binding, a
            // style or a direct SetValue call all show up here.
            get { return (string)GetValue(DataFeedUrlValidatorExpressionProperty); }

            set { SetValue(DataFeedUrlValidatorExpressionProperty, value); }
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Registered with this class as owner and null as the default, so the expression stays
        /// null until something assigns it.
        /// </summary>
        public static readonly DependencyProperty DataFeedUrlValidatorExpressionProperty =
            DependencyProperty.Register("DataFeedUrlValidatorExpression", typeof(string), typeof(BusinessUnitExternalDataFeedEditView), new UIPropertyMetadata(null));

        #endregion

        /// <summary>
        /// If a base type declares a ViewModel, the new modifier hides it. Code that holds this
        /// view through a base-type reference then reaches the base member, not this DataContext
        /// wrapper.
        /// </summary>
        public new IEntityViewModel<BusinessUnit> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<BusinessUnit>;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
