/*
 * Delegate for events that carry TimelineEventsProvidedEventArgs along with the sender.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public delegate void TimelineEventsProvidedEventHandler(object sender, TimelineEventsProvidedEventArgs e);
}
