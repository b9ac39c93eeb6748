namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    using System.Windows;

    using DevExpress.Xpf.Printing;

    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Dialog that shows the print preview of the territory scoreboard.
    /// </summary>
    public class TerritoryScoreboardPrintView : BaseDialogView
    {
        /// <summary>
        /// The content.
        /// </summary>
        private readonly DocumentPreviewControl _content;

        /// <summary>
        /// Initializes a new instance of the <see cref="TerritoryScoreboardPrintView"/> class.
        /// </summary>
        /// <param name="content">The content.</param>
        public TerritoryScoreboardPrintView(DocumentPreviewControl content)
        {
            this.IsResizingAllowed = true;
            // The preview control is held back until Loaded fires, and only then becomes Content.
            this.Loaded += this.TerritoryScoreboardPrintViewLoaded;
            this._content = content;
        }

        /// <summary>
        /// Gets or sets the Territory Scoreboard view model.
        /// </summary>
        /// <value>
        /// The Scoreboard view model.
        /// </value>
        public TerritoryScoreboardViewModel ViewModel { get; set; }

        /// <summary>
        /// Handles the territory scoreboard print view loaded event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguments</param>
        private void TerritoryScoreboardPrintViewLoaded(object sender, RoutedEventArgs e)
        {
            // If Loaded fires more than once, the same preview control is assigned again.
            this.Content = this._content;
        }
    }
}
