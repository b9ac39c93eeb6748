using Fenrario.Apex.Client.Common.Core.Commands.Common;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Messenger
{
    /// <summary>
    /// A message asking the manifest's displays for an action, with what the action is about.
    /// </summary>
    public class DisplayManifestMessage
    {
        /// <summary>
        /// Request is untyped, so receivers must check its runtime type, such as
        /// UnsavedStopRefreshRequest.
        /// </summary>
        public DisplayManifestMessage(CommandAction action, object request)
        {
            Action = action;
            Request = request;
        }

        public CommandAction Action { get; private set; }

        public object Request { get; private set; }
    }

    /// <summary>
    /// The request to refresh the display of the unsaved stops.
    /// </summary>
    public class UnsavedStopRefreshRequest
    {
    }
}
