/*
 * A map view model that takes one polygon through a small cycle of modes: no polygon, drawing, and
 * then editing or read-only. NewPolygonCommand starts a drawing, ClearPointPathsCommand drops
 * everything after a yes/no question, and Populate loads an existing polygon straight into editing
 * and fits the map to it. A shape being drawn lives in DrawPolygon until CompleteDrawing moves it
 * into EditPolygon, and Polygon returns whichever of the two the current mode uses. Each shape
 * setter raises PolygonChanged only in the modes where that shape is current, so the order in
 * which shapes and Mode are set decides what listeners hear.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    public class MapPolygonEditViewModel : MapViewModel
    {
        #region Events

        public event Action PolygonChanged;
        /// <summary>
        /// Raised only through CheckChangePolygon; no shape or mode change in this class raises it.
        /// </summary>
        public event Action ValidationPolygonChanged;

        #endregion

        #region Fields

        readonly IUserMessageService _userMessageService;

        Color _color;
        PolygonEditMode _mode;
        MapPolygon _drawPolygon;
        MapPolygon _editPolygon;
        string _userPromptMessage;

        #endregion

        #region Constructors

        public MapPolygonEditViewModel(IUserMessageService userMessageService)
        {
            _userMessageService = userMessageService;
            NewPolygonCommand = new DelegateCommandEx(NewPolygonCommandExecute, NewPolygonCommandCanExecute);
            ClearPointPathsCommand = new DelegateCommandEx(ClearPointPathsCommandExecute, ClearPointPathsCommandCanExecute);

            // The Mode setter acts only when the value differs from the field, and it also fills
            // UserPromptMessage for the new mode.
            Mode = PolygonEditMode.NoPolygon;
            // While no polygon is shown, the Color setter only raises its notification and leaves
            // the viewport alone.
            Color = Colors.SteelBlue;
        }
        #endregion

        #region Public Methods

        public void Populate(Polygon polygon)
        {
            // A null polygon resets both shapes and returns to the no-polygon state instead of
            // failing.
            if (polygon == null)
            {
                DrawPolygon = null;
                EditPolygon = null;
                Mode = PolygonEditMode.NoPolygon;
                return;
            }

            // EditPolygon is set while Mode still holds its old value, so PolygonChanged fires
            // here only if the view model was already editing or read-only.
            DrawPolygon = null;
            EditPolygon = new MapPolygon(polygon);
            Mode = PolygonEditMode.Editing;
            Fit(polygon);
        }

        public void CompleteDrawing()
        {
            if (Mode == PolygonEditMode.Drawing)
            {
                // Mode is still Drawing at this point, so assigning EditPolygon raises nothing,
                // clearing DrawPolygon raises PolygonChanged once, and the explicit call below
                // raises it a second time after the mode switch.
                EditPolygon = DrawPolygon;
                DrawPolygon = null;
                Mode = SetToReadOnlyOnDrawingComplete ? PolygonEditMode.ReadOnly : PolygonEditMode.Editing;
                if (PolygonChanged != null)
                {
                    PolygonChanged();
                }
            }
        }

        public void CheckChangePolygon()
        {
            if (ValidationPolygonChanged != null)
                ValidationPolygonChanged();
        }
        #endregion

        #region public Properties

        public bool SetToReadOnlyOnDrawingComplete { get; set; }

        /// <summary>
        /// Returns null in the no-polygon mode or when the shape for the current mode is missing.
        /// For example, in Drawing mode with only EditPolygon set, the result is null.
        /// </summary>
        public Polygon Polygon
        {
            get
            {
                if (Mode == PolygonEditMode.Drawing && DrawPolygon != null)
                {
                    return DrawPolygon.Polygon;
                }
                if (Mode == PolygonEditMode.Editing && EditPolygon != null)
                {
                    return EditPolygon.Polygon;
                }
                if (Mode == PolygonEditMode.ReadOnly && EditPolygon != null)
                {
                    return EditPolygon.Polygon;
                }
                return null;
            }
        }

        public MapPolygon DrawPolygon
        {
            get { return _drawPolygon; }
            set
            {
                _drawPolygon = value;
                OnPropertyChanged("DrawPolygon");
                if (Mode == PolygonEditMode.Drawing && PolygonChanged != null)
                {
                    PolygonChanged();
                }
            }
        }

        public MapPolygon EditPolygon
        {
            get { return _editPolygon; }
            set
            {
                _editPolygon = value;
                OnPropertyChanged("EditPolygon");

                if ((Mode == PolygonEditMode.ReadOnly || Mode == PolygonEditMode.Editing) && PolygonChanged != null)
                {
                    PolygonChanged();
                }
            }

        }

        public Color Color
        {
            get { return _color; }
            set
            {
                // The equality check keeps repeated assignments of the same colour from notifying
                // or touching the viewport again.
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged("Color");
                    if (Polygon != null && CurrentViewport.IsValid)
                    {
                        SetCurrentViewport(CurrentViewport);
                    }
                }
            }
        }

        public PolygonEditMode Mode
        {
            get { return _mode; }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    // Each mode has its own prompt, and read-only clears it. The Mode notification
                    // is raised after the prompt is updated.
                    if (_mode == PolygonEditMode.NoPolygon)
                    {
                        UserPromptMessage = ProjectResources.NewAreaPrompt;
                    }
                    else if (_mode == PolygonEditMode.Drawing)
                    {
                        UserPromptMessage = ProjectResources.CompleteAreaPrompt;
                    }
                    else if (_mode == PolygonEditMode.Editing)
                    {
                        UserPromptMessage = ProjectResources.EditAreaPrompt;
                    }
                    else if (_mode == PolygonEditMode.ReadOnly)
                    {
                        UserPromptMessage = null;
                    }

                    OnPropertyChanged("Mode");
                }
            }
        }

        public string UserPromptMessage
        {
            get { return _userPromptMessage; }
            set
            {
                _userPromptMessage = value;
                OnPropertyChanged("UserPromptMessage");
            }
        }

        #endregion

        #region Commands

        public ICommand NewPolygonCommand { get; private set; }

        public ICommand ClearPointPathsCommand { get; private set; }

        #endregion

        #region Command Methods

        private bool ClearPointPathsCommandCanExecute()
        {
            // Clearing is refused while read-only or when nothing is there.
            return Mode == PolygonEditMode.Drawing || Mode == PolygonEditMode.Editing;
        }

        private void ClearPointPathsCommandExecute()
        {
            // Only an explicit No cancels; any other answer goes on to clear both shapes.
            if (_userMessageService.AskQuestion(ProjectResources.ClearPointsMessage, "", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            DrawPolygon = null;
            EditPolygon = null;
            Mode = PolygonEditMode.NoPolygon;
        }

        private bool NewPolygonCommandCanExecute()
        {
            return Mode == PolygonEditMode.NoPolygon;
        }

        private void NewPolygonCommandExecute()
        {
            // This command runs only in the no-polygon mode, so clearing the shapes here raises no
            // PolygonChanged; the drawing starts from an empty DrawPolygon.
            DrawPolygon = null;
            EditPolygon = null;
            Mode = PolygonEditMode.Drawing;
        }
        #endregion

        #region Protected Methods

        protected override void FitMapToAllItemsExecute()
        {
            // With no current polygon the map fits to everything; otherwise it fits to the polygon
            // the current mode exposes.
            if (Polygon == null)
            {
                Fit();
            }
            else
            {
                Fit(Polygon);
            }
        }
        #endregion
    }
}
