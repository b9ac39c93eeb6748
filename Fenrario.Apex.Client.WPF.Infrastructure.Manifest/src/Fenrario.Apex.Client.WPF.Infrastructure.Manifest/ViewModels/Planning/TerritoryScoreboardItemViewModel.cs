namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

    /// <summary>
    /// Represents an individual score in the territory scoreboard
    /// </summary>
    public class TerritoryScoreboardItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Minimum difference ratio value needed to display an arrow/percent
        /// If less than this, we'll assume no difference
        /// </summary>
        private const double _minDifferenceRatioToDisplay = .01;

        /// <summary>
        /// Value
        /// </summary>
        private object _value;

        /// <summary>
        /// The previous value
        /// </summary>
        private object _previousValue;

        /// <summary>
        /// Minimum
        /// </summary>
        private object _minimum;

        /// <summary>
        /// Maximum
        /// </summary>
        private object _maximum;

        /// <summary>
        /// Average
        /// </summary>
        private object _average;

        /// <summary>
        /// Variance
        /// </summary>
        private object _variance;

        /// <summary>
        /// Variance Percent
        /// </summary>
        private object _variancePercent;

        /// <summary>
        /// Actual score
        /// </summary>
        private object _score;

        /// <summary>
        ///Weighting, between 0 and 1
        /// </summary>
        private double _weighting;

        /// <summary>
        /// Title
        /// </summary>
        private string _title;

        /// <summary>
        /// Whether to show this as a percent
        /// </summary>
        private bool _showPercent;

        /// <summary>
        /// Difference between values, represented as a ratio
        /// </summary>
        private double _differenceRatio;

        /// <summary>
        /// Whether to show the up arrow
        /// </summary>
        private bool _showUpArrow;

        /// <summary>
        /// Whether to show the down arrow
        /// </summary>
        private bool _showDownArrow;

        /// <summary>
        /// Parent view model
        /// </summary>
        private TerritoryScoreboardViewModel _scoreboardViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="TerritoryScoreboardItemViewModel"/> class
        /// </summary>
        /// <param name="scoreboardViewModel">Parent ViewModel</param>
        public TerritoryScoreboardItemViewModel(TerritoryScoreboardViewModel scoreboardViewModel)
        {
            // Doubles are shown with two decimals unless Precision is changed; for example,
            // 3.14159 becomes "3.14".
            this.Precision = 2;
            this._scoreboardViewModel = scoreboardViewModel;
        }

        /// <summary>
        /// Resets all values in the item
        /// </summary>
        public void Reset()
        {
            // Assigning Value moves the old value into _previousValue, so the previous value is
            // cleared afterwards. Swapping these two lines would leave a stale previous value.
            // Title, Weighting, DifferenceRatio, ShowPercent and the arrows keep their values.
            this.Value = null;
            this._previousValue = null;
            this.Minimum = null;
            this.Maximum = null;
            this.Average = null;
            this.Variance = null;
            this.VariancePercent = null;
            this.Score = null;
        }

        /// <summary>
        /// Refreshes the title
        /// </summary>
        public void RefreshTitle()
        {
            // Raises the change without touching the stored title, so bindings re-read it even
            // though it has not changed.
            this.OnPropertyChanged("Title");
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        public string Title
        {
            get
            {
                return this._title;
            }

            set
            {
                if (this.Title != value)
                {
                    this._title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        public object Value
        {
            get
            {
                return this._value;
            }

            set
            {
                // The != operator on object compares references. A value boxed anew therefore
                // counts as a change even when it is numerically equal, and it still shifts into
                // _previousValue. The other object properties compare the same way.
                if (this._value != value)
                {
                    this._previousValue = this._value;
                    this._value = value;
                    this.OnPropertyChanged("Value");
                    // The formatted string is computed on read, so it has to be announced together
                    // with the raw value.
                    this.OnPropertyChanged("ValueString");
                }
            }
        }

        /// <summary>
        /// Gets the value as a string
        /// </summary>
        public string ValueString
        {
            get
            {
                return this.FormatAsString(this._value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum
        /// </summary>
        public object Minimum
        {
            get
            {
                return this._minimum;
            }

            set
            {
                if (this._minimum != value)
                {
                    this._minimum = value;
                    this.OnPropertyChanged("Minimum");
                    this.OnPropertyChanged("MinimumString");
                }
            }
        }

        /// <summary>
        /// Gets the minimum as a string
        /// </summary>
        public string MinimumString
        {
            get
            {
                return this.FormatAsString(this._minimum);
            }
        }

        /// <summary>
        /// Gets or sets the maximum
        /// </summary>
        public object Maximum
        {
            get
            {
                return this._maximum;
            }

            set
            {
                if (this._maximum != value)
                {
                    this._maximum = value;
                    this.OnPropertyChanged("Maximum");
                    this.OnPropertyChanged("MaximumString");
                }
            }
        }

        /// <summary>
        /// Gets the maximum as a string
        /// </summary>
        public string MaximumString
        {
            get
            {
                return this.FormatAsString(this._maximum);
            }
        }

        /// <summary>
        /// Gets or sets the average
        /// </summary>
        public object Average
        {
            get
            {
                return this._average;
            }

            set
            {
                if (this._average != value)
                {
                    this._average = value;
                    this.OnPropertyChanged("Average");
                    this.OnPropertyChanged("AverageString");
                }
            }
        }

        /// <summary>
        /// Gets the average as a string
        /// </summary>
        public string AverageString
        {
            get
            {
                return this.FormatAsString(this._average);
            }
        }

        /// <summary>
        /// Gets or sets the variance
        /// </summary>
        public object Variance
        {
            get
            {
                return this._variance;
            }

            set
            {
                if (this._variance != value)
                {
                    this._variance = value;
                    this.OnPropertyChanged("Variance");
                    this.OnPropertyChanged("VarianceString");
                }
            }
        }

        /// <summary>
        /// Gets or sets the actual score
        /// </summary>
        public object Score
        {
            get
            {
                return this._score;
            }

            set
            {
                if (this._score != value)
                {
                    this._score = value;
                    this.OnPropertyChanged("Score");
                    this.OnPropertyChanged("ScoreString");
                }
            }
        }

        /// <summary>
        /// Gets or sets the weighting, between 0 and 1
        /// </summary>
        public double Weighting
        {
            get
            {
                return this._weighting;
            }

            set
            {
                // For integer scores Weighting is part of ScoreString, so that string is announced
                // as well.
                if (this._weighting != value)
                {
                    this._weighting = value;
                    this.OnPropertyChanged("Weighting");
                    this.OnPropertyChanged("ScoreString");
                }
            }
        }

        /// <summary>
        /// Gets the score as a string
        /// </summary>
        public string ScoreString
        {
            get
            {
                // Only int scores show the weighting. Null gives an empty string, and any other
                // type is printed through ToString.
                if (this._score is int)
                {
                    // PercentPositivePattern 1 puts the percent sign right after the number with
                    // no space, and P0 shows whole percents. For example, score 7 with weighting
                    // 0.25 gives "7 (25%)". A fresh NumberFormatInfo is used here instead of the
                    // current culture.
                    NumberFormatInfo formatInfo = new NumberFormatInfo()
                    {
                        PercentPositivePattern = 1
                    };

                    return this._score?.ToString() + " (" + this._weighting.ToString("P0", formatInfo) + ")";
                }
                else if (this._score == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this._score.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the variance as a string
        /// </summary>
        public string VarianceString
        {
            get
            {
                return this.FormatAsString(this._variance);
            }
        }

        /// <summary>
        /// Gets or sets the variance percent
        /// </summary>
        public object VariancePercent
        {
            get
            {
                return this._variancePercent;
            }

            set
            {
                if (this._variancePercent != value)
                {
                    this._variancePercent = value;
                    this.OnPropertyChanged("VariancePercent");
                    this.OnPropertyChanged("VariancePercentString");
                }
            }
        }

        /// <summary>
        /// Gets the variance percent as a string
        /// </summary>
        public string VariancePercentString
        {
            get
            {
                return this.FormatAsString(this._variancePercent);
            }
        }

        /// <summary>
        /// Gets or sets the difference ratio, which is used to determine the arrows and whether to display a percent
        /// </summary>
        public double DifferenceRatio
        {
            get
            {
                return this._differenceRatio;
            }

            set
            {
                if (this._differenceRatio != value)
                {
                    this._differenceRatio = value;
                    this.OnPropertyChanged("DifferenceRatio");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to show this item as a percent
        /// </summary>
        public bool ShowPercent
        {
            get
            {
                return this._showPercent;
            }

            set
            {
                if (this._showPercent != value)
                {
                    this._showPercent = value;

                    // Turning the percent off hides both arrows. Turning it on does not show them.
                    if (!this._showPercent)
                    {
                        this.ShowUpArrow = false;
                        this.ShowDownArrow = false;
                    }

                    this.OnPropertyChanged("ShowPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the up arrow
        /// </summary>
        public bool ShowUpArrow
        {
            get
            {
                return this._showUpArrow;
            }

            set
            {
                if (this._showUpArrow != value)
                {
                    this._showUpArrow = value;
                    this.OnPropertyChanged("ShowUpArrow");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the down arrow
        /// </summary>
        public bool ShowDownArrow
        {
            get
            {
                return this._showDownArrow;
            }

            set
            {
                if (this._showDownArrow != value)
                {
                    this._showDownArrow = value;
                    this.OnPropertyChanged("ShowDownArrow");
                }
            }
        }

        /// <summary>
        /// Gets or sets the how many decimal points to display for double formatting
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// Gets or sets the day of week values
        /// </summary>
        public ObservableCollection<object> DayOfWeekValues { get; set; }

        /// <summary>
        /// Gets or sets the font weight used when printing
        /// </summary>
        public FontWeight PrintedFontWeight { get; set; }

        /// <summary>
        /// Gets or sets the font size used when printing
        /// </summary>
        public double PrintedFontSize { get; set; }

        /// <summary>
        /// Formats the given value as a string
        /// </summary>
        /// <param name="value">Value to convert to a string</param>
        /// <returns>Value converted as a string</returns>
        private string FormatAsString(object value)
        {
            // A null value, as after Reset, shows as an empty string.
            if (value == null)
            {
                return string.Empty;
            }
            else if (value is System.TimeSpan)
            {
                // TimeSpan values go through ToTotalHourString instead of TimeSpan's own ToString.
                return ((System.TimeSpan)value).ToTotalHourString(true, false, true);
            }
            else if (value is double)
            {
                // Builds a format such as "{0:F2}" from Precision, and the current culture decides
                // the decimal separator. Changing Precision raises no notification, so the strings
                // are only re-read when a value changes.
                return string.Format("{0:F" + this.Precision.ToString() + "}", value);
            }
            else
            {
                return value.ToString();
            }
        }
    }
}
