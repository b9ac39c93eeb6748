namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    /// <summary>
    ///     class to help identify out of the box canned layout perspectives
    /// </summary>
    public class CannedLayoutPerspectiveInfo
    {
        /// <summary>
        /// Every property starts unset. Identifier and FileName are null and IsStrategicLayout is
        /// false until assigned.
        /// </summary>
        public CannedLayoutPerspectiveInfo()
        {
        }

        /// <summary>
        ///     identifier for canned layout perspective.  used for id and for title
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        ///     indicates whether identified canned layout is a strategic layout
        /// </summary>
        public bool IsStrategicLayout { get; set; }

        /// <summary>
        ///     full file path of canned layout perspective
        /// </summary>
        public string FileName { get; set; }
    }
}
