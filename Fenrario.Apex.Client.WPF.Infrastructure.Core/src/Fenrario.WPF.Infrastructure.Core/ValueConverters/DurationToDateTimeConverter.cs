namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    /// <summary>
    /// Shows the duration of a custom property, a time span, in an editor with a date and time mask.
    /// </summary>
    public class DurationToDateTimeConverter : DateTimeToTimeSpanConverter
    {
    }
}
