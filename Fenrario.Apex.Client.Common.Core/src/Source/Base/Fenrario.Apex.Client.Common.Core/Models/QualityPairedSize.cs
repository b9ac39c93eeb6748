/*
 * Pairs a numeric size with a data quality and orders instances by size first, then by quality.
 * The size can be read through Size, through Value, or through an explicit cast to double, and all
 * three share one property. ToString delegates to CompositeModelDescriber.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class QualityPairedSize : IComparable, IDoubleValueEntity
    {
        public QualityPairedSize(double size, DataQuality quality)
        {
            Size = size;
            Quality = quality;
        }
        /// <summary>
        /// Being explicit, the cast must be written as (double)x. Casting a null reference fails
        /// when Size is read.
        /// </summary>
        public static explicit operator double(QualityPairedSize size)
        {
            return size.Size;
        }
        public DataQuality Quality { get; set; }
        public double Size { get; set; }
        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }
        /// <summary>
        /// A null or non-QualityPairedSize argument throws ArgumentException. Otherwise the call
        /// forwards to the typed overload.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is QualityPairedSize)
            {
                return CompareTo(obj as QualityPairedSize);
            }
            throw new ArgumentException("Object is not a QualityPairedSize");
        }
        /// <summary>
        /// Quality only breaks ties in size. For example, sizes 5.0 and 5.0 are ordered by their
        /// Quality values, while 3.0 against 5.0 is negative whatever the qualities are.
        /// </summary>
        public int CompareTo(QualityPairedSize qualityPairedSize)
        {
            int sizeComparisonResult = Size.CompareTo(qualityPairedSize.Size);
            if (sizeComparisonResult == 0)
            {
                sizeComparisonResult = Quality.CompareTo(qualityPairedSize.Quality);
            }
            return sizeComparisonResult;
        }
        /// <summary>
        /// Reads and writes the same storage as Size.
        /// </summary>
        public double Value
        {
            get { return Size; }
            set { Size = value; }
        }
    }
}
