namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// The bucket detail levels that callers ask <see cref="SpatialUtilities.BucketIDOfPoint"/> for.
    /// </summary>
    public static class SpatialBucketType
    {
        /// <summary>
        /// The standard bucket: the fourth detail level, 1,250 buckets per bucket file.
        /// </summary>
        public const int SE_BUCKET_STANDARD = 3;
    }
}
