using System;
using System.Runtime.InteropServices;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// A bucket key packed into one int: bits 0-12 hold the file number, bits 13-15 the detail
    /// level and bits 16-28 the bucket number. Thirteen bits hold up to 8,191, enough for 5,184
    /// files and the 5,000 buckets of level 4; three bits hold up to 7, though only levels 0-4 are
    /// valid. Levels 0 to 4 split a file into 1x1, 2x4, 5x10, 25x50 and 50x100
    /// latitude-by-longitude sections, that is 1, 8, 50, 1,250 and 5,000 buckets, 6,309 in all. A
    /// file spans 2,500,000 latitude by 5,000,000 longitude units, so a bucket spans
    /// 2,500,000x5,000,000, 1,250,000x1,250,000, 500,000x500,000, 100,000x100,000 and 50,000x50,000
    /// units from level 0 to 4. LowerLevelBucketsPerDetailLevelPerFile holds the running totals of
    /// the levels below each one: 0, 1, 9, 59 and 1,309.
    /// </summary>
    public struct SpatialBucketID : IComparable<SpatialBucketID>,
                                    IEquatable<SpatialBucketID>,
                                    IConvertible
    {
        #region Constants

        /// <summary>
        /// A bucket File is partitioned into "levels", where each level is a fraction of the bucket file
        /// area.  So at level 0, there is only one bucket that contains the entire bucket file
        /// area.  Modules of the MPSAS system set this constant -- anywhere else is just a reference
        /// to the constant that MapPoint has set.
        ///
        /// Set by MapPoint
        /// </summary>
        public const int NumBucketDetailLevels = 5;

        /// <summary>
        /// number of bucket files in the U.S. map.
        ///
        /// Set by MapPoint
        /// </summary>
        public const int NumBucketFiles = 5184;

        /// <summary>
        /// The U.S. map bucket file is 2,500,000 units in the Latitude direction... so multiple
        /// the number of degrees (25) by 100,000 to get this quantity.
        /// </summary>
        public const int LatitudeRangePerBucketFile = 25000000 / 10;

        /// <summary>
        /// The U.S. map bucket file is 5,000,000 units in the Longitude direction... so multiple
        /// the number of degrees (50) by 100,000 to get this quantity.
        /// </summary>
        public const int LongitudeRangePerBucketFile = 50000000 / 10;

        /*
         * Pertaining to bucket level 0
         */

        /// <summary>
        /// Each bucket file contains exactly 1 bucket in the Latitude direction.
        /// </summary>
        public const int Level0LatSectionsPerBucketFile = 1;

        /// <summary>
        /// Each bucket file contains exactly 1 bucket in the Longitude direction.
        /// </summary>
        public const int Level0LngSectionsPerBucketFile = 1;

        /// <summary>
        /// Each bucket file contains exactly one top-level bucket.
        /// </summary>
        public const int Level0BucketsPerFile = 1;

        /// <summary>
        /// There are 2,500,000 units of Latitude in each bucket at the top-level.
        /// </summary>
        public const int Level0LatRangePerBucketFile = LatitudeRangePerBucketFile / 1;

        /// <summary>
        /// There are 5,000,000 units of Longitude in each bucket at the top-level.
        /// </summary>
        public const int Level0LngRangePerBucketFile = LongitudeRangePerBucketFile / 1;

        /*
         * Pertaining to bucket level 1
         */

        /// <summary>
        /// Each bucket file contains exactly 2 buckets in the Latitude direction at the 2nd bucket
        /// level.
        /// </summary>
        public const int Level1LatSectionsPerBucketFile = 2;

        /// <summary>
        /// Each bucket file contains exactly 4 buckets in the Longitude direction at the 2nd bucket
        /// level.
        /// </summary>
        public const int Level1LngSectionsPerBucketFile = 4;

        /// <summary>
        /// Each bucket file contains exactly 8 buckets total at the 2nd bucket level.
        /// </summary>
        public const int Level1BucketsPerFile = Level1LatSectionsPerBucketFile * Level1LngSectionsPerBucketFile;

        /// <summary>
        /// There are 1,250,000 units of Latitude in each bucket at the 2nd level.
        /// </summary>
        public const int Level1LatRangePerBucketFile = LatitudeRangePerBucketFile / Level1LatSectionsPerBucketFile;

        /// <summary>
        /// There are 1,250,000 units of Longitude in each bucket at the 2nd level
        /// </summary>
        public const int Level1LngRangePerBucketFile = LongitudeRangePerBucketFile / Level1LngSectionsPerBucketFile;

        /*
         * Pertaining to bucket level 2
         */

        /// <summary>
        /// Each bucket file contains exactly 5 buckets in the Latitude direction on the third level.
        /// </summary>
        public const int Level2LatSectionsPerBucketFile = 5;

        /// Each bucket file contains exactly 10 buckets in the Longitude direction on the third level.
        public const int Level2LngSectionsPerBucketFile = 10;

        /// <summary>
        /// Each bucket file contains exactly 50 buckets on the third level.
        /// </summary>
        public const int Level2BucketsPerFile = Level2LatSectionsPerBucketFile * Level2LngSectionsPerBucketFile;

        /// <summary>
        /// There are 500,000 units of Latitude in each bucket at the third bucket level.
        /// </summary>
        public const int Level2LatRangePerBucketFile = LatitudeRangePerBucketFile / Level2LatSectionsPerBucketFile;

        /// <summary>
        /// There are 500,000 units of Longitude in each bucket at the third bucket level.
        /// </summary>
        public const int Level2LngRangePerBucketFile = LongitudeRangePerBucketFile / Level2LngSectionsPerBucketFile;

        /*
         * Pertaining to bucket level 3
         */

        /// <summary>
        /// Each bucket file contains exactly 25 buckets in the latitude direction on the fourth
        /// bucket level.
        /// </summary>
        public const int Level3LatSectionsPerBucketFile = 25;

        /// <summary>
        /// Each bucket file contains exactly 50 buckets in the longitude direction on the fourth
        /// bucket level.
        /// </summary>
        public const int Level3LngSectionsPerBucketFile = 50;

        /// <summary>
        /// Each bucket file contains 1,250 buckets at the fourth bucket level.
        /// </summary>
        public const int Level3BucketsPerFile = Level3LatSectionsPerBucketFile * Level3LngSectionsPerBucketFile;

        /// <summary>
        /// There are 100,000 units of latitude in each bucket show at this bucket level.
        /// </summary>
        public const int Level3LatRangePerBucketFile = LatitudeRangePerBucketFile / Level3LatSectionsPerBucketFile;

        /// <summary>
        /// There are 100,000 units of longitude in each bucket shown at this bucket level.
        /// </summary>
        public const int Level3LngRangePerBucketFile = LongitudeRangePerBucketFile / Level3LngSectionsPerBucketFile;

        /// <summary>
        /// Bucket level 4
        /// </summary>
        public const int Level4LatSectionsPerBucketFile = 50;

        /// <summary>
        /// Bucket level 4
        /// </summary>
        public const int Level4LngSectionsPerBucketFile = 100;

        /// <summary>
        /// Bucket level 4
        /// </summary>
        public const int Level4BucketsPerFile = Level4LatSectionsPerBucketFile * Level4LngSectionsPerBucketFile;

        /// <summary>
        /// Bucket level 4
        /// </summary>
        public const int Level4LatRangePerBucketFile = LatitudeRangePerBucketFile / Level4LatSectionsPerBucketFile;

        /// <summary>
        /// Bucket level 4
        /// </summary>
        public const int Level4LngRangePerBucketFile = LongitudeRangePerBucketFile / Level4LngSectionsPerBucketFile;

        /// <summary>
        /// How many buckets are there per file when everything is taken into account.
        /// </summary>
        public const int BucketsPerFile = (Level1BucketsPerFile +
                                           Level2BucketsPerFile +
                                           Level3BucketsPerFile +
                                           Level4BucketsPerFile +
                                           Level0BucketsPerFile);

        #endregion Constants

        /// <summary>
        /// Number of buckets per detail level per bucket.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] BucketsPerDetailLevelPerFile = new int[] { Level0BucketsPerFile,
                                                                                Level1BucketsPerFile,
                                                                                Level2BucketsPerFile,
                                                                                Level3BucketsPerFile,
                                                                                Level4BucketsPerFile};

        /// <summary>
        /// Bucket IDs contain information on bucket level.  The number of buckets per lower
        /// detail (not including the current level) is specified here.  This can be used to
        /// convert from the a bucket ID at a particular level to a bucket ID at a lower level.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] LowerLevelBucketsPerDetailLevelPerFile = new int[] { 0,
                                                                                    0 + Level0BucketsPerFile,
                                                                                    Level1BucketsPerFile + Level0BucketsPerFile,
                                                                                    Level2BucketsPerFile + Level1BucketsPerFile + Level0BucketsPerFile,
                                                                                    Level3BucketsPerFile + Level2BucketsPerFile + Level1BucketsPerFile + Level0BucketsPerFile};

        /// <summary>
        /// How many sections of latitude there are per bucket file at the specified
        /// detail level.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] LatitudeSectionsByDetailLevel = new int[] { Level0LatSectionsPerBucketFile,
                                                                                Level1LatSectionsPerBucketFile,
                                                                                Level2LatSectionsPerBucketFile,
                                                                                Level3LatSectionsPerBucketFile,
                                                                                Level4LatSectionsPerBucketFile};

        /// <summary>
        /// How many sections of longitude there are per bucket file at the specified
        /// at the specified detail level.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] LongitudeSectionsByDetailLevel = new int[] { Level0LngSectionsPerBucketFile,
                                                                                 Level1LngSectionsPerBucketFile,
                                                                                 Level2LngSectionsPerBucketFile,
                                                                                 Level3LngSectionsPerBucketFile,
                                                                                 Level4LngSectionsPerBucketFile};

        /// <summary>
        /// How many units of latitude there are per bucket file at the specified
        /// detail level.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] LatitudeRangeByDetailLevel = new int[] { Level0LatRangePerBucketFile,
                                                                              LatitudeRangePerBucketFile / Level1LatSectionsPerBucketFile,
                                                                              LatitudeRangePerBucketFile / Level2LatSectionsPerBucketFile,
                                                                              LatitudeRangePerBucketFile / Level3LatSectionsPerBucketFile,
                                                                              LatitudeRangePerBucketFile / Level4LatSectionsPerBucketFile};
        /// <summary>
        /// How many units of longitude there are per bucket file at the specified
        /// detail level.
        ///
        /// COMPONENT USE OF THIS PROPERTY IS DISCOURAGED.
        /// </summary>
        public static readonly int[] LongitudeRangeByDetailLevel = new int[] { Level0LngRangePerBucketFile,
                                                                           LongitudeRangePerBucketFile / Level1LngSectionsPerBucketFile,
                                                                           LongitudeRangePerBucketFile / Level2LngSectionsPerBucketFile,
                                                                           LongitudeRangePerBucketFile / Level3LngSectionsPerBucketFile,
                                                                           LongitudeRangePerBucketFile / Level4LngSectionsPerBucketFile};

        /// <summary>
        /// -1 has every bit set, so InvalidID decodes as file 8,191, level 7, bucket 8,191. No ID
        /// built by the three-part constructor from valid parts equals it, since bits 29-31 stay
        /// clear.
        /// </summary>
        private static readonly SpatialBucketID _invalidID = new SpatialBucketID(-1);

        /// <summary>
        /// Readonly, so an ID never changes after construction.
        /// </summary>
        private readonly int _identifier;
        /// <summary>
        /// Marshal size of the struct, which holds a single int field, so 4 bytes; computed once
        /// when the type is initialized.
        /// </summary>
        private static readonly int _size = Marshal.SizeOf(typeof(SpatialBucketID));

        /// <summary>
        /// Constructor.
        /// </summary>
        public SpatialBucketID(int id)
        {
            // The raw packed value is taken as is; no field is checked.
            _identifier = id;
        }

        /// <summary>
        /// Constructor, specifying each of the standard subID elements.
        /// </summary>
        public SpatialBucketID(int fileNumber, int detailLevel, int bucketNumber)
        {
            // Each part must fit its field: file number 0-8,191, level 0-7, bucket 0-8,191. Parts
            // are not masked, so a larger or negative value spills into the other fields. Example:
            // file 10, level 2, bucket 3 gives 10 | 16,384 | 196,608 = 213,002.
            _identifier = (fileNumber |
                          (detailLevel << 13) |
                          (bucketNumber << 16));
        }

        /// <summary>
        /// Combined identifier holding the file number, detail level, and bucket number.
        /// </summary>
        public int Identifier
        {
            get
            {
                return _identifier;
            }
        }

        /// <summary>
        /// File number.
        /// </summary>
        public int FileNumber
        {
            // The low 13 bits (8,191 = 0x1FFF).
            get { return _identifier & 8191; }
        }

        /// <summary>
        /// Bucket level: the index to a single bucket within the bucket file, at a specific
        /// level within a hierarchy.
        /// </summary>
        public int DetailLevel
        {
            // Three bits above the file number, so 0-7 can be read back although only 0-4 are
            // valid levels.
            get { return (_identifier >> 13) & 7; }
        }

        /// <summary>
        /// Bucket number.
        /// </summary>
        public int BucketNumber
        {
            // Thirteen bits starting at bit 16. Bits 29-31 are not read here, but they still count
            // for equality.
            get { return (_identifier >> 16) & 8191; }
        }

        /// <summary>
        /// Returns true if this bucket ID is valid, false otherwise.
        ///
        /// A bucket ID is considered to be valid if it is not equal to SpatialBucketID.InvalidID
        /// </summary>
        public bool IsValid
        {
            // Compares the whole packed int against -1.
            get { return (this != _invalidID); }
        }

        /// <summary>
        /// Invalid bucket ID.
        /// </summary>
        public static SpatialBucketID InvalidID
        {
            get { return _invalidID; }
        }

        /// <summary>
        /// Determines if one bucket instance is equal to another.
        ///
        /// NOT FOR COMPONENT USE, USE Equals() method instead.
        /// </summary>
        /// <param name="id1">First bucket ID.</param>
        /// <param name="id2">Second bucket ID.</param>
        /// <returns>True if the bucket IDs are the same.</returns>
        public static bool operator == (SpatialBucketID id1, SpatialBucketID id2)
        {
            // Delegates to Equals(SpatialBucketID), which compares the whole packed int.
            return id1.Equals(id2);
        }

        /// <summary>
        /// Determines if one bucket instance is not equal to another.
        ///
        /// NOT FOR COMPONENT USE, USE !Equals() method instead.
        /// </summary>
        /// <param name="id1">First bucket ID.</param>
        /// <param name="id2">Second bucket ID.</param>
        /// <returns>True if the bucket IDs are not equal.</returns>
        public static bool operator != (SpatialBucketID id1, SpatialBucketID id2)
        {
            return!id1.Equals(id2);
        }

        /// <summary>
        /// Get the bounds of the bucket.
        /// </summary>
        /// <returns></returns>
        public Viewport GetBounds()
        {
            // The detail level must be 0-4. The lookup arrays have five entries, so InvalidID
            // (level 7) or any other level throws IndexOutOfRangeException.
            int fileNumber = FileNumber;
            int bucketNumber = BucketNumber;
            int detailLevel = DetailLevel;
            Coordinate fileCoordinate = SpatialUtilities.LowerLeftBucketFileCoordinate(fileNumber);

            int latCount = bucketNumber / LatitudeSectionsByDetailLevel[detailLevel];
            int lngCount = bucketNumber % LatitudeSectionsByDetailLevel[detailLevel];

            int lng = fileCoordinate.Longitude + (latCount * LongitudeRangeByDetailLevel[detailLevel]);
            int lat = fileCoordinate.Latitude + (lngCount * LatitudeRangeByDetailLevel[detailLevel]);

            // Bounds are inclusive, hence the -1. At level 3 a bucket starting at latitude L
            // covers L to L + 99,999 and the next one starts at L + 100,000, so neighbouring
            // buckets share no edge.
            int lngEnd = lng + LongitudeRangeByDetailLevel[detailLevel] - 1;
            int latEnd = lat + LatitudeRangeByDetailLevel[detailLevel] - 1;

            return new Viewport(lng, latEnd, lngEnd, lat);
        }

        /// <summary>
        /// Determines if the fileNumber passed to this method is a valid bucket file number.  The
        /// U.S. map file has 5184 bucket files.
        /// </summary>
        /// <param name="fileNumber">file name to test.</param>
        /// <returns>True if the bucket file number is valid, false otherwise.</returns>
        public static bool BucketFileNumberIsValid(int fileNumber)
        {
            // Valid file numbers run from 0 to 5,183.
            return fileNumber >= 0 && fileNumber < NumBucketFiles;
        }

        /// <summary>
        /// Determines if the specified bucket number for the specified bucket detail level
        /// is a valid bucket index.
        /// </summary>
        /// <param name="bucketNumber">Bucket number</param>
        /// <param name="detailLevel">Bucket detail level.</param>
        /// <returns></returns>
        public static bool BucketNumberIsValid(int bucketNumber, int detailLevel)
        {
            // && short-circuits, so the level is checked before it indexes the array, and an
            // out-of-range level returns false instead of throwing. Valid bucket numbers run 0-0,
            // 0-7, 0-49, 0-1,249 and 0-4,999 for levels 0 to 4.
            return (bucketNumber >= 0) &&
                   BucketDetailLevelIsValid(detailLevel) &&
                   (bucketNumber < BucketsPerDetailLevelPerFile[detailLevel]);
        }

        /// <summary>
        /// Determines if the specified bucket detail level is a valid bucket level.
        /// </summary>
        /// <param name="detailLevel">Bucket detail level.</param>
        /// <returns>True if the detail level is valid, false if it is not valid.</returns>
        public static bool BucketDetailLevelIsValid(int detailLevel)
        {
            // Valid levels run from 0 to 4.
            return (detailLevel >= 0) && (detailLevel < NumBucketDetailLevels);
        }

        #region IComparable methods

        internal static int Size
        {
            get { return _size; }
        }

        /// <summary>
        /// Determines the relationship of one bucket to another, based on ID.  Comparisons
        /// are based on file number, detail level, then bucket number.
        /// </summary>
        /// <param name="bucketID">Reference bucket</param>
        /// <returns>
        /// Less than 0, if this is less that the reference bucket
        /// 0, if this ID == reference bucket
        /// Greater than 0, if this is greater than the reference bucket
        /// </returns>
        public int CompareTo(SpatialBucketID bucketID)
        {
            // Fields are compared in the order file, level, bucket rather than by raw int, because
            // raw order would sort by bucket number first. Example: file 1, level 4, bucket 0 (raw
            // 32,769) sorts after file 0, level 0, bucket 4,999 (raw 327,614,464).
            int result = FileNumber.CompareTo(bucketID.FileNumber);

            if (result != 0)
            {
                return result;
            }

            result = DetailLevel.CompareTo(bucketID.DetailLevel);

            if (result != 0)
            {
                return result;
            }

            result = BucketNumber.CompareTo(bucketID.BucketNumber);

            return result;
        }

        #endregion IComparable methods

        #region IEquatable methods

        /// <summary>
        /// Strongly typed is bucket equal to reference bucket, convenience method.
        /// </summary>
        /// <param name="bucketID">Reference bucket</param>
        /// <returns>bool</returns>
        public bool Equals(SpatialBucketID bucketID)
        {
            // All 32 bits take part in the comparison.
            return (_identifier == bucketID._identifier);
        }

        #endregion IEquatable methods

        #region Object overrides

        /// <summary>
        /// Determines if the bucket reference equals (is the same as) this bucket.
        /// </summary>
        /// <param name="bucketID">Reference bucket</param>
        /// <returns>bool</returns>
        public override bool Equals(Object bucketID)
        {
            // Any other boxed type, including a boxed int with the same value, is never equal.
            return (bucketID is SpatialBucketID && Equals((SpatialBucketID)bucketID));
        }

        /// <summary>
        /// Returns a hash code for the Object.
        /// </summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // The packed int itself is the hash, which keeps it consistent with Equals.
            return _identifier;
        }

        /// <summary>
        /// ToString formats the file number, drawing level, and bucket number into a
        /// semicolon separated string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the decoded fields only; InvalidID prints as File = 8191; Level = 7; Bucket =
            // 8191.
            return string.Format("File = {0}; Level = {1}; Bucket = {2}", FileNumber, DetailLevel, BucketNumber);
        }

        #endregion Object overrides

        #region IConvertible

        /// <summary>
        /// Get the underlying type code of the object.
        /// </summary>
        /// <returns></returns>
        public TypeCode GetTypeCode()
        {
            // Only ToInt32 returns a value; every other conversion member throws
            // InvalidCastException.
            return TypeCode.Object;
        }

        /// <summary>
        /// Conversion is not supported for booleans.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public bool ToBoolean(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for bytes.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public byte ToByte(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for chars.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public char ToChar(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion to DateTime is not supported for SpatialBucketID objects.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public System.DateTime ToDateTime(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for decimals.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for doubles.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public double ToDouble(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for shorts.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public short ToInt16(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Converts an ID to an int.
        ///
        /// Note: this conversion returns the standard ID, i.e., the combination of file number,
        /// detail level, and bucket number.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>The ID</returns>
        public int ToInt32(IFormatProvider provider)
        {
            // Returns the packed value unchanged, so passing it back to the single-argument
            // constructor gives an equal ID.
            return _identifier;
        }

        /// <summary>
        /// Conversion is not supported for longs/int64.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public long ToInt64(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for sbytes.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for floats/singles.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public float ToSingle(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion to a string is not supported for SpatialBucketIDs.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public string ToString(IFormatProvider provider)
        {
            // Unlike the parameterless ToString, this overload always throws.
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion to other formats is not supported.
        /// </summary>
        /// <param name="conversionType">Format to convert to.</param>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for unsigned shorts/ushorts.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for unsigned ints/uints.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public uint ToUInt32(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        /// <summary>
        /// Conversion is not supported for unsigned longs/ulongs.
        /// </summary>
        /// <param name="provider">Culture specific information.</param>
        /// <returns>This conversion is not supported, so this method always throws an exception.</returns>
        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new System.InvalidCastException();
        }

        #endregion IConvertible
    }
}
