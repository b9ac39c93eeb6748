namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System.Windows.Input;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// Dialog model for editing a MapScrollModeConfiguration. After the dialog closes, the caller
    /// checks ConfigurationSaved and then uses PrepareItem to copy the edited values out.
    /// </summary>
    public class MapScrollModeConfigurationViewModel : BaseDialogViewModel
    {
        #region Members

        #region Backing Fields

        /// <summary>
        /// Backing field to store the current scroll mode layout type.
        /// </summary>
        private MapScrollModeLayoutType _scrollModeLayoutType;

        /// <summary>
        /// Backing field that determines if secondary routes should be hidden on the map.
        /// </summary>
        private bool _hideSecondaryRoutesOnMap;

        #endregion

        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="MapScrollModeConfigurationViewModel" /> class.
        /// </summary>
        /// <param name="titleInfo"> The title information. </param>
        public MapScrollModeConfigurationViewModel(ITitleViewModel titleInfo) : base(titleInfo)
        {
            this.TitleInfo.Title = MapScrollModeConfigurationView.ViewTitle;
            // Save is enabled only while HasUnsavedChanges is true; see SaveCanExecute.
            this.SaveCommand = new DelegateCommandEx<object>(this.SaveExecute, this.SaveCanExecute, false);
            // The field already defaults to false, so the setter's equality check raises no change
            // notification here.
            this.HideSecondaryRoutesOnMap = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the scroll mode configuration, used for how secondary routes are grouped in scroll mode.
        /// </summary>
        /// <value>The scroll mode enum.</value>
        public MapScrollModeLayoutType ScrollModeLayoutType
        {
            get
            {
                return this._scrollModeLayoutType;
            }
            set
            {
                // Notifies only on a real change, so assigning the same value raises no
                // PropertyChanged.
                if (this._scrollModeLayoutType != value)
                {
                    this._scrollModeLayoutType = value;
                    this.OnPropertyChanged("ScrollModeLayoutType");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not secondary routes should be hidden on the map.
        /// </summary>
        public bool HideSecondaryRoutesOnMap
        {
            get
            {
                return this._hideSecondaryRoutesOnMap;
            }
            set
            {
                if (this._hideSecondaryRoutesOnMap != value)
                {
                    this._hideSecondaryRoutesOnMap = value;
                    this.OnPropertyChanged("HideSecondaryRoutesOnMap");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [configuration saved].
        /// </summary>
        /// <value><c>true</c> if [configuration saved]; otherwise, <c>false</c>.</value>
        public bool ConfigurationSaved { get; set; }

        /// <summary>
        /// Gets or sets the save command.
        /// </summary>
        /// <value>The save command.</value>
        public ICommand SaveCommand { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Populate scroll mode conmfiguration values.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public void Populate(MapScrollModeConfiguration config)
        {
            // A null config throws a NullReferenceException here.
            this.HideSecondaryRoutesOnMap = config.HideSecondaryRoutesOnMap;
            this.ScrollModeLayoutType = config.ScrollModeLayoutType;
            // This reset must come after the two assignments. A freshly loaded configuration then
            // counts as unchanged, and Save stays disabled until the user edits something.
            base.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Sets the values of the passed in result object
        /// </summary>
        public void PrepareItem(ref MapScrollModeConfiguration config)
        {
            config.HideSecondaryRoutesOnMap = this.HideSecondaryRoutesOnMap;
            config.ScrollModeLayoutType = this.ScrollModeLayoutType;
            // Clears the flag once the values are copied out, so each save is reported only once.
            this.ConfigurationSaved = false;
        }

        /// <summary>
        /// Executes the save command logic.
        /// </summary>
        /// <param name="view"></param>
        private void SaveExecute(object view)
        {
            // The flag is set before the close request, so anything reacting to the close already
            // sees it as true.
            this.ConfigurationSaved = true;
            this.FireRequestClose(view);
        }

        /// <summary>
        /// Returns true if we can execute the save command.
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private bool SaveCanExecute(object view)
        {
            return this.HasUnsavedChanges;
        }
        #endregion
    }
}
