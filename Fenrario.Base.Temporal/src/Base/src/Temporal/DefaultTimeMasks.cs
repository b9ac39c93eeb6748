/*
 * Default format strings; the TimeSpan mask escapes its colon as TimeSpan custom formats require,
 * and "c" is TimeSpan's constant format.
 */
namespace Fenrario.Base.Temporal
{
    public static class DefaultTimeMasks
    {
        public static readonly string TimeSpan = "hh\\:mm";
        public static readonly string TimeOfDay = "H:mm";
        public static readonly string Date = "yyyy-MM-dd";
        public static readonly string DateTime = "yyyy-MM-dd HH:mm:ss";
        public static readonly string Duration = "c";
    }
}
