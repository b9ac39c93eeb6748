using System;
using System.Windows;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Foundation.Extensions
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// Lets the application's dispatcher process the work queued before this call (bindings, layout, rendering),
        /// so that the window shows the latest state before a long piece of work goes on.
        /// </summary>
        public static void ForceUIRefresh(this Application application)
        {
            application?.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
        }
    }
}
