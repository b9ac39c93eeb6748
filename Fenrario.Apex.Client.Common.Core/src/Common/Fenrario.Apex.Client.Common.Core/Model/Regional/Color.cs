using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a standard color
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Color", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Color : ImmutableObject, IComparable
    {
        [OptionalField]
        private byte AlphaField;
        [OptionalField]
        private byte BlueField;
        [OptionalField]
        private byte GreenField;
        [OptionalField]
        private byte RedField;

        private static List<Color> _standardColors;
        private static Random _randomNumber = new Random(0);

        /// <summary>
        /// Default constructor
        /// </summary>
        public Color()
        {
        }

        [DataMember]
        public byte Alpha
        {
            get { return AlphaField; }
            set { AlphaField = value; }
        }

        [DataMember]
        public byte Blue
        {
            get { return BlueField; }
            set { BlueField = value; }
        }

        [DataMember]
        public byte Green
        {
            get { return GreenField; }
            set { GreenField = value; }
        }

        [DataMember]
        public byte Red
        {
            get { return RedField; }
            set { RedField = value; }
        }

        /// <summary>
        /// Perform an Equal operation using the colors
        /// </summary>
        public override bool Equals(Object obj)
        {
            Color test = obj as Color;
            if (test == null)
            {
                return false;
            }

            return (Red == test.Red && Green == test.Green && Blue == test.Blue && Alpha == test.Alpha);
        }

        /// <summary>
        /// Hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            return BitConverter.ToInt32(new byte[] { Alpha, Red, Green, Blue }, 0);
        }

        /// <summary>
        /// Provides a string representation of the color
        /// </summary>
        public override string ToString()
        {
            return string.Format(ProjectResources.ColorFormat, Red, Green, Blue);
        }

        /// <summary>
        /// Get a list of standard colors
        /// </summary>
        public static List<Color> GetStandardColors()
        {
            if (_standardColors != null)
                return _standardColors;

            InitializeStandardColors();
            return _standardColors;
        }

        /// <summary>
        /// Returns a random standard color
        /// </summary>
        /// <param name="additionalColors">A list of additional colors to include if you need them</param>
        /// <returns></returns>
        public static Color ChooseRandomColor(List<Color> additionalColors = null)
        {
            List<Color> allColors = new List<Color>(GetStandardColors());
            if (additionalColors != null)
                allColors.AddRange(additionalColors);

            int index = _randomNumber.Next(allColors.Count);
            return allColors[index];
        }

        /// <summary>
        /// Convert a System.Drawing.Color to a Color
        /// </summary>
        public static Color ConvertColor(System.Drawing.Color color)
        {
            return new Color()
            {
                Alpha = color.A,
                Red = color.R,
                Green = color.G,
                Blue = color.B
            };
        }

        /// <summary>
        /// Convert a System.Windows.Media.Color (as the generated route template carries it) to a Color
        /// </summary>
        public static implicit operator Color(System.Windows.Media.Color? color)
        {
            return color.HasValue
                ? new Color() { Alpha = color.Value.A, Red = color.Value.R, Green = color.Value.G, Blue = color.Value.B }
                : null;
        }

        /// <summary>
        /// Convert a color to a System.Drawing.Color
        /// </summary>
        public System.Drawing.Color ToDrawingColor()
        {
            return System.Drawing.Color.FromArgb(Alpha, Red, Green, Blue);
        }

        /// <summary>
        /// Convert a color to a System.Windows.Media.Color
        /// </summary>
        /// <returns></returns>
        public System.Windows.Media.Color ToMediaColor()
        {
            return System.Windows.Media.Color.FromArgb(this.Alpha, this.Red, this.Green, this.Blue);
        }

        /// <summary>
        /// Gets the perceived brightness of the color.
        /// </summary>
        public double GetBrightness()
        {
            return Math.Sqrt(
                 (this.Red * this.Red * .241) +
                 (this.Green * this.Green * .691) +
                 (this.Blue * this.Blue * .068)) / 255;
        }

        private int CompareColors(System.Drawing.Color mine, System.Drawing.Color yours)
        {
            int result = 0;

            //first check the hue, then saturation and then brightness
            if (Math.Abs(mine.GetHue() - yours.GetHue()) > 10)
            {
                return (mine.GetHue().CompareTo(yours.GetHue()));
            }
            else if (Math.Abs(mine.GetSaturation() - yours.GetSaturation()) > .33)
            {
                return (mine.GetSaturation().CompareTo(yours.GetSaturation()));

            }
            else if (Math.Abs(mine.GetBrightness() - yours.GetBrightness()) > 0.5)
            {
                return mine.GetBrightness().CompareTo(yours.GetBrightness());
            }
            else
            {
                result = mine.GetHue().CompareTo(yours.GetHue());
                if (result == 0)
                {
                    result = mine.GetSaturation().CompareTo(yours.GetSaturation());
                    if (result == 0)
                    {
                        result = mine.GetBrightness().CompareTo(yours.GetBrightness());

                        if (result == 0)
                        {
                            result = mine.A.CompareTo(yours.A);
                        }
                    }
                }
            }
            return result;
        }

        private static void InitializeStandardColors()
        {
            _standardColors = new List<Color>();

            _standardColors.Add(ConvertColor(System.Drawing.Color.Red));
            _standardColors.Add(ConvertColor(System.Drawing.Color.White));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Black));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Gold));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Orange));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Yellow));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Green));
            _standardColors.Add(ConvertColor(System.Drawing.Color.LightGreen));
            _standardColors.Add(ConvertColor(System.Drawing.Color.YellowGreen));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Blue));
            _standardColors.Add(ConvertColor(System.Drawing.Color.DarkBlue));
            _standardColors.Add(ConvertColor(System.Drawing.Color.LightBlue));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Gray));
            _standardColors.Add(ConvertColor(System.Drawing.Color.DarkRed));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Violet));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Navy));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Lime));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Pink));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Olive));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Tan));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Cyan));
            _standardColors.Add(ConvertColor(System.Drawing.Color.PaleGreen));
            _standardColors.Add(ConvertColor(System.Drawing.Color.DarkSalmon));
            _standardColors.Add(ConvertColor(System.Drawing.Color.Purple));
            _standardColors.Add(ConvertColor(System.Drawing.Color.MediumPurple));

            _standardColors.Sort();
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            Color color = (Color)obj;
            if (color == null)
            {
                throw new ArgumentException("Object is not a Color");
            }

            System.Drawing.Color right = System.Drawing.Color.FromArgb(this.Alpha, this.Red, this.Green, this.Blue);
            System.Drawing.Color left = System.Drawing.Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
            return CompareColors(right, left);
        }

        #endregion
    }
}
