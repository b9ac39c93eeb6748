using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Messenger
{
    /// <summary>
    /// The channel the manifest's view models send their display messages on: each message sent reaches the
    /// handlers of <see cref="MessageSent"/>.
    /// </summary>
    public static class MessengerInstance
    {
        public static event Action<object> MessageSent;

        public static void Send(object message)
        {
            // Copying the delegate first means a handler removed on another thread cannot null it
            // between the check and the call.
            var handler = MessageSent;
            if (handler != null)
            {
                handler(message);
            }
        }
    }
}
