/*
 * Distinguishes any mouse-wheel movement from wheel-up only or wheel-down only.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Views
{
    public enum MouseWheelAction
    {
        AllMovement,
        WheelUp,
        WheelDown
    }
}
