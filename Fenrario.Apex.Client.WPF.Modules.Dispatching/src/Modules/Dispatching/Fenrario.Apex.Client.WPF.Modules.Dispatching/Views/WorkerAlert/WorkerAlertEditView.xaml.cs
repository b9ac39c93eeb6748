namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
    using Foundation.Interfaces;
    using Infrastructure.Presentation.Interfaces;
    using Infrastructure.Presentation.Views;
    using Resources;

    /// <summary>
    /// This is the edit view for a worker alert.
    /// </summary>
    public partial class WorkerAlertEditView : BaseEntityView, IStandardEntityView<Common.Core.Models.WorkerAlert>, IResizingAwareView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkerAlertEditView"/> class.
        /// </summary>
        public WorkerAlertEditView()
        {
            InitializeComponent();

            // These have private setters and raise no change notification, so the values set in
            // this constructor are the ones they keep.
            IsStandardDescribable = true;
            IsIdentifierVisible = true;
            // Fully qualified because inside this class the bare name WorkerAlertEditView means
            // the view itself, not the resource class. The caption is read once here, so a later
            // culture change does not update it.
            IdentifierCaption = Views.Resources.WorkerAlertEditView.CodeCaption;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public new IEntityViewModel<Common.Core.Models.WorkerAlert> ViewModel
        {
            get { return DataContext as IEntityViewModel<Common.Core.Models.WorkerAlert>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is standard describable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is standard describable; otherwise, <c>false</c>.
        /// </value>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets the identifier caption.
        /// </summary>
        /// <value>The identifier caption.</value>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is identifier visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is identifier visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsIdentifierVisible { get; private set; }

    }
}
