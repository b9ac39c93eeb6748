namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using ViewModels;

    /// <summary>
    /// Interaction logic for TelematicsDeviceEditView.xaml
    /// </summary>
    public partial class TelematicsDeviceEditView : BaseEntityView, IStandardEntityView<TelematicsDevice>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelematicsDeviceEditView"/> class.
        /// </summary>
        public TelematicsDeviceEditView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public IEntityViewModel<TelematicsDevice> ViewModel
        {
            // The getter returns only a TelematicsDeviceViewModel. Any other
            // IEntityViewModel<TelematicsDevice> assigned through the setter reads back as null.
            get { return this.DataContext as TelematicsDeviceViewModel; }
            set { this.DataContext = value; }
        }

        #region IStandardEntityView<TelematicsDevice> Members

        /// <summary>
        /// Gets the value to determine if property can be put to the requested state.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is standard describable]; otherwise, <c>false</c>.
        /// </value>
        public bool IsStandardDescribable
        {
            // None of the three IStandardEntityView properties is assigned in this class, so they
            // keep their defaults: false, null and false.
            get;
            private set;
        }

        /// <summary>
        /// Gets the identifier caption to dynamically change based on which module is navigating to.
        /// </summary>
        /// <value>
        /// The IdentifierCaption to pass onto the view.
        /// </value>
        public string IdentifierCaption
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value to determine if property can be put to the requested state.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is identifier visible]; otherwise, <c>false</c>.
        /// </value>
        public bool IsIdentifierVisible
        {
            get;
            private set;
        }
        #endregion
    }
}
