/*
 * A view model for the print-map dialog. It reads page orientation and fit-to-page from the
 * persisted mapping settings when built and writes the user's choices back when disposed. The
 * Close command raises RequestClose and then disposes the view model, unless a print preview
 * dialog is marked as open.
 */
using System;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Mapping;
using System.Windows.Media.Imaging;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    public class PrintMapViewModel : EditableViewModel , IDialogViewModel
    {
        #region Events

        public event Action<object> RequestClose;

        #endregion

        #region Data Members

        readonly ICustomLogger _logger;

        /// <summary>
        /// Orientation and fit-to-page are read from this object in the constructor and written
        /// back to it in OnDispose.
        /// </summary>
        readonly PrintMapViewSettings _settings;

        #endregion

        #region Constructors
        
        public PrintMapViewModel(MappingPersistableSettings mappingSettings, ICustomLogger customLogger)
        {
            _logger = customLogger;
            _settings = mappingSettings.PrintMapViewSettings;
            PageOrientation = _settings.PageOrientation;
            FitToPage = _settings.FitToPage;
            // Detail level is not persisted and starts at Medium every time.
            DetailLevel = MapImageDetailLevel.Medium;
            Close = new DelegateCommandEx(CloseCommandExecute, _logger);

            TitleInfo.Title = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources.PrintMapView.Title;
        }

        #endregion

        #region Public Properties

        public string TitleText { get; set; }

        public PageOrientation PageOrientation { get; set; }

        public MapImageDetailLevel DetailLevel { get; set; }

        public BitmapSource MapBitmap { get; set; }

        public bool FitToPage { get; set; }

        public bool IsPrintPreviewDialogOpen { get; set; }

        public string PageNumberingText { get; set; }

        #endregion

        #region Public Commands

        public ICommand Close { get; private set; }

        #endregion

        #region Public Methods

        protected override void OnDispose()
        {
            // The user's choices are saved before the bitmap is released and base disposal runs.
            _settings.PageOrientation = PageOrientation;
            _settings.FitToPage = FitToPage;
            
            MapBitmap = null;
            base.OnDispose();
        }

        #endregion

        #region Private Commands

        private void CloseCommandExecute(object o)
        {
            FireRequestClose(o);
            // While a print preview is open, disposal is skipped, so settings are written back
            // only when a later Dispose happens.
            if (!IsPrintPreviewDialogOpen)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Listeners receive the command parameter unchanged.
        /// </summary>
        private void FireRequestClose(object o)
        {
            if (RequestClose != null)
                RequestClose(o);
        }
        #endregion
    }
}
