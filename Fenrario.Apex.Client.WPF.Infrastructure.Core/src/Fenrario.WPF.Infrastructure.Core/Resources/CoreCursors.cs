using System.Windows.Input;
using System.IO;
using Properties = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources
{
    /// <summary>
    /// All three cursors are built once, when the class is first used; if any resource is not a
    /// valid cursor, that first use fails with a type initialization error.
    /// </summary>
    public class CoreCursors
    {
        /// <summary>
        /// Cursor used for geocoding state
        /// </summary>
        public static Cursor GeocodeCursor = new Cursor(new MemoryStream(Properties.GeocodeCursor));

        /// <summary>
        /// Cursor used for the Start/End selected street state
        /// </summary>
        public static Cursor SelectStreetCursor = new Cursor(new MemoryStream(Properties.SelectStreetCursor));

        /// <summary>
        /// Cursor used for the a new street state
        /// </summary>
        public static Cursor AddStreetCursor = new Cursor(new MemoryStream(Properties.AddStreetCursor));
    }
}
