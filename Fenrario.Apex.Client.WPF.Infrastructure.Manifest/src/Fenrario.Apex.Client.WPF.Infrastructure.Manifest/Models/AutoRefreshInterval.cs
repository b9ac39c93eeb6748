namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary> Identifies the options available for Daily Ops Auto Refresh Settings.</summary>
    public enum AutoRefreshInterval
    {
        /// <summary>No auto refresh should occur.</summary>
        Never = 0,

        /// <summary>Five minutes of elapsed time.</summary>
        FiveMinutes = 5,

        /// <summary>Ten minutes of elapsed time.</summary>
        TenMinutes = 10,

        /// <summary>Fifteen minutes of elapsed time.</summary>
        FifteenMinutes = 15,

        /// <summary>Twenty minutes of elapsed time.</summary>
        TwentyMinutes = 20
    }
}
