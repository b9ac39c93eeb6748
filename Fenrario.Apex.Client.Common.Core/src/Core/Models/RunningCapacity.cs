/*
 * Holds four capacity figures, each either a Double or a TimeSpan, and turns them into display
 * text and a tooltip. Each *String property formats its value with a per-instance number format,
 * or as total hours for a TimeSpan, and then wraps the result in CaptionFormat. ToolTip joins the
 * non-null figures using resource formats. CompareTo orders instances by CurrentCapacity alone.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Resources;

    #region RunningCapacityData type class

    [Serializable]
    public class RunningCapacityData : IComparable
    {
        #region private members

        /// <summary>
        /// Composite format applied only to Double values; it always wraps the caller's specifier
        /// in "{0:...}".
        /// </summary>
        private String _numberFormat;

        #endregion private members

        #region public members

        /// <summary>
        /// With the default "{0}" formats, a Double prints with default ToString and the caption
        /// adds nothing around it.
        /// </summary>
        public RunningCapacityData()
        {
            this._numberFormat = "{0}";
            this.CaptionFormat = "{0}";
        }

        /// <summary>
        /// For example, formatString "N1" and captionFormat "{0} kg" turn 12.34 into "12.3 kg"
        /// under a culture that uses a period as the decimal separator. captionFormat must contain
        /// {0}, or the number does not appear.
        /// </summary>
        public RunningCapacityData(String formatString, String captionFormat)
        {
            this._numberFormat = "{0:" + formatString + "}";
            this.CaptionFormat = captionFormat;
        }

        /// <summary>
        /// Gets or sets the current capacity.
        /// </summary>
        /// <remarks>This can either be a number (i.e. double) or a TimeSpan if the current capacity is a measure of time.</remarks>
        public Object CurrentCapacity { get; set; }

        /// <summary>
        /// A TimeSpan is shown as total hours and a Double through _numberFormat; null or any other
        /// type, such as an Int32, shows as "0". CaptionFormat is applied in every case, including
        /// the TimeSpan case.
        /// </summary>
        public String CurrentCapacityString
        {
            get
            {
                String str;
                if (this.CurrentCapacity is TimeSpan)
                {
                    str = ((TimeSpan)this.CurrentCapacity).ToTotalHourString(true, true, true);
                }
                else if (this.CurrentCapacity is Double)
                {
                    str = String.Format(this._numberFormat, (Double)this.CurrentCapacity);
                }
                else
                {
                    str = "0";
                }
                return String.Format(this.CaptionFormat, str);
            }
        }

        /// <summary>
        /// Gets or sets the maximum capacity.
        /// </summary>
        /// <remarks>This can either be a number (i.e. double) or a TimeSpan if the maximum capacity is a measure of time.</remarks>
        public Object MaxCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// Same formatting rules as CurrentCapacityString, applied to MaxCapacity.
        /// </summary>
        public String MaxCapacityString
        {
            get
            {
                String str;
                if (this.MaxCapacity is TimeSpan)
                {
                    str = ((TimeSpan)this.MaxCapacity).ToTotalHourString(true, true, true);
                }
                else if (this.MaxCapacity is Double)
                {
                    str = String.Format(this._numberFormat, (Double)this.MaxCapacity);
                }
                else
                {
                    str = "0";
                }
                return String.Format(this.CaptionFormat, str);
            }
        }

        /// <summary>
        /// Gets or sets the prefered capacity.
        /// </summary>
        /// <remarks>This can either be a number (i.e. double) or a TimeSpan if the preferred capacity is a measure of time.</remarks>
        public Object PreferredCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// Same formatting rules, applied to PreferredCapacity.
        /// </summary>
        public String PreferredCapacityString
        {
            get
            {
                String str;
                if (this.PreferredCapacity is TimeSpan)
                {
                    str = ((TimeSpan)this.PreferredCapacity).ToTotalHourString(true, true, true);
                }
                else if (this.PreferredCapacity is Double)
                {
                    str = String.Format(this._numberFormat, (Double)this.PreferredCapacity);
                }
                else
                {
                    str = "0";
                }
                return String.Format(this.CaptionFormat, str);
            }
        }

        /// <summary>
        /// Gets or sets the overall maximum capacity.
        /// </summary>
        /// <remarks>This value can either be a number (i.e. double) or a TimeSpan if the overall maximum capacity is a 
        /// measure of time.</remarks>
        public Object MaxOverallCapacity
        {
            get;
            set;
        }

        /// <summary>
        /// Same formatting rules, applied to MaxOverallCapacity.
        /// </summary>
        public String MaxOverallCapacityString
        {
            get
            {
                String str;
                if (this.MaxOverallCapacity is TimeSpan)
                {
                    str = ((TimeSpan)this.MaxOverallCapacity).ToTotalHourString(true, true, true);
                }
                else if (this.MaxOverallCapacity is Double)
                {
                    str = String.Format(this._numberFormat, (Double)this.MaxOverallCapacity);
                }
                else
                {
                    str = "0";
                }
                return String.Format(this.CaptionFormat, str);
            }
        }

        /// <summary>
        /// Used as the outer format by all four *String properties; if it is null, String.Format
        /// throws, and only ToolTip catches that.
        /// </summary>
        public String CaptionFormat { get; set; }

        /// <summary>
        /// Adds one line per non-null capacity, in the order current, maximum, preferred and
        /// overall maximum. Each resource format receives the value text and "\r\n" as arguments,
        /// so the resource decides where the line break falls.
        /// </summary>
        public String ToolTip
        {
            get
            {
                String tooltip = String.Empty;

                try
                {
                    if (this.CurrentCapacity != null)
                    {
                        tooltip += String.Format(ProjectResources.CurrentCapacityFormat, this.CurrentCapacityString, "\r\n");
                    }

                    if (this.MaxCapacity != null)
                    {
                        tooltip += String.Format(ProjectResources.MaximumCapacityFormat, this.MaxCapacityString, "\r\n");
                    }

                    if (this.PreferredCapacity != null)
                    {
                        tooltip += String.Format(ProjectResources.PreferredCapacityFormat, this.PreferredCapacityString, "\r\n");
                    }

                    if (this.MaxOverallCapacity != null)
                    {
                        tooltip += String.Format(ProjectResources.OverallMaximumFormat, this.MaxOverallCapacityString, "\r\n");
                    }
                }
                catch (Exception)
                { }

                // Trims only the trailing break, so with two values set the result is two lines
                // with no newline at the end.
                return tooltip.TrimEnd(new Char[] { '\r', '\n' });
            }
        }

        /// <summary>
        /// Returns empty text; readable output is available only through the *String and ToolTip
        /// properties.
        /// </summary>
        public override String ToString()
        {
            return string.Empty;
        }

        #endregion public members

        #region IComparable Members

        /// <summary>
        /// Orders instances by CurrentCapacity alone. A null argument sorts before this instance, a
        /// null CurrentCapacity sorts before a set one, and two nulls are equal. A
        /// non-RunningCapacityData argument, or a TimeSpan compared against a Double, throws
        /// ArgumentException.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            RunningCapacityData data = obj as RunningCapacityData;
            if (data == null)
            {
                throw new ArgumentException("Object is not a RunningCapacityData");
            }

            if (data.CurrentCapacity == null && this.CurrentCapacity == null)
            {
                return 0;
            }
            else if (data.CurrentCapacity == null)
            {
                return 1;
            }
            else if (this.CurrentCapacity == null)
            {
                return -1;
            }

            if (this.CurrentCapacity is TimeSpan)
            {
                if (!(data.CurrentCapacity is TimeSpan))
                {
                    throw new ArgumentException("CurrentCapacity data types do not match");
                }

                TimeSpan self = (TimeSpan)this.CurrentCapacity;
                TimeSpan other = (TimeSpan)data.CurrentCapacity;

                return self.CompareTo(other);
            }
            else if (this.CurrentCapacity is Double)
            {
                if (!(data.CurrentCapacity is Double))
                {
                    throw new ArgumentException("CurrentCapacity data types do not match");
                }

                Double self = (Double)this.CurrentCapacity;
                Double other = (Double)data.CurrentCapacity;

                return self.CompareTo(other);
            }

            // Reached when this CurrentCapacity is neither a TimeSpan nor a Double; it reports
            // "less than" whatever the other value is.
            return -1;

        }

        #endregion IComparable Members
    }

    #endregion RunningCapacityData type class
}
