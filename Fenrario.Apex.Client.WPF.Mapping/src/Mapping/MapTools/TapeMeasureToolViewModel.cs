/*
 * View model behind the tape-measure readout. TapeMeasureTool writes TotalDistance and
 * SegmentDistance, and each setter raises change notification even when the value is unchanged.
 * The label properties format a resource text with the localized name of the unit.
 */
using System;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    public class TapeMeasureToolViewModel : MapToolViewModel
    {
        #region Constructors

        public TapeMeasureToolViewModel()
        {
            DistanceValidator = new DistanceValidationRule();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain property with no change notification; TapeMeasureTool's constructor sets it once,
        /// so labels read after that use the chosen unit.
        /// </summary>
        public DistanceUnit DistanceUnit { get; set; }

        private double _totalDistance;
        public double TotalDistance
        {
            get { return _totalDistance; }
            set
            {
                _totalDistance = value;
                OnPropertyChanged("TotalDistance");
            }
        }

        /// <summary>
        /// Recomputed on every get and never announced through OnPropertyChanged, so a binding
        /// picks up DistanceUnit only when it reads the label.
        /// </summary>
        public String TotalDistanceLabel
        {
            get
            {
                return String.Format(Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.DistanceFormat, Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.Total,
                                     DistanceUnit.ToLocalizedString());
            }
        }

        private double _segmentDistance;
        public double SegmentDistance
        {
            get { return _segmentDistance; }
            set
            {
                _segmentDistance = value;
                OnPropertyChanged("SegmentDistance");
            }
        }

        /// <summary>
        /// Built the same way as TotalDistanceLabel, using the Segment resource text in place of
        /// Total.
        /// </summary>
        public String SegmentDistanceLabel
        {
            get
            {
                return String.Format(Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.DistanceFormat, Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.Segment,
                                     DistanceUnit.ToLocalizedString());
            }
        }

        public DistanceValidationRule DistanceValidator { get; set; }

        #endregion
    }
}
