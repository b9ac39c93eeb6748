/*
 * Five speeds numbered 0 to 4 by position, so the default is VerySlow.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    public enum PlaybackSpeed {
        VerySlow,
        Slow,
        Normal,
        Fast,
        VeryFast
    }

}
