/*
 * Holds one titled value for a summary display and exposes it as text formatted by type, so
 * changes to Value also refresh ValueString.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class SummaryItemViewModel : BaseViewModel
    {
        #region fields

        private object _value;
        private string _title;

        #endregion

        #region constructors

        /// <summary>
        /// Precision sets how many decimals a double value shows.
        /// </summary>
        public SummaryItemViewModel()
        {
            // Defaults
            Precision = 2;
        }

        #endregion

        #region methods

        public void Reset()
        {
            this.Value = null;
        }

        public void RefreshTitle()
        {
            this.Title = _title;
        }

        #endregion

        #region properties

        public string Identifier
        {
            get;
            set;
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (this.Title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Value is an object, so this compares references: two separately boxed doubles of
                // 1.0 differ, and assigning one still raises notifications.
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("Value");
                    // ValueString is derived from Value and has no setter, so it must be announced
                    // here.
                    OnPropertyChanged("ValueString");
                }
            }
        }

        public string ValueString
        {
            get
            {
                return this.FormatAsString(_value);
            }
        }

        public int Precision
        {
            get;
            set;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Null yields an empty string and TimeSpan uses the hour-string extension. Only doubles
        /// use Precision, for example 3.14159 with Precision 2 becomes "3.14". Decimals, integers
        /// and all other types use ToString.
        /// </summary>
        private string FormatAsString(object value)
        {
            if (value == null)
            {
                return "";
            }

            if (value is System.TimeSpan)
            {
                return ((System.TimeSpan)value).ToTotalHourString(true, false, true);
            }

            if (value is double)
            {
                return string.Format("{0:F" + this.Precision.ToString() + "}", value);
            }

            return value.ToString();
        }

        #endregion
    }
}
