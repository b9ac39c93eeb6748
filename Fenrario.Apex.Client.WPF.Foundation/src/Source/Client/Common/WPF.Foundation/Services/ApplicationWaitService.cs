using System;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Foundation.Services
{
    /// <summary>
    /// Shows the application busy (the wait cursor) from its creation until it is disposed.
    /// </summary>
    /// <remarks>
    /// Instances may nest and may be made on any thread: the cursor goes back when the last one is disposed.
    /// </remarks>
    public class ApplicationWaitService : IDisposable
    {
        /// <summary>
        /// Static, so all instances on all threads share one count and one cursor.
        /// </summary>
        private static readonly object _lock = new object();
        private static int _waitCount;
        private static Cursor _cursor;

        private bool _disposed;

        /// <summary>
        /// Starts waiting.
        /// </summary>
        /// <param name="cursor">The cursor shown while waiting; the wait cursor when none is given.</param>
        public ApplicationWaitService(Cursor cursor = null)
        {
            lock (_lock)
            {
                _waitCount++;
                // The last instance created sets the cursor for every nested wait, even after it
                // is disposed.
                _cursor = cursor;
            }

            ThreadHelper.RunOnUI(UpdateCursor);
        }

        /// <summary>
        /// Stops waiting.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                // A second Dispose does not lower the count again.
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                _waitCount--;
            }

            ThreadHelper.RunOnUI(UpdateCursor);
        }

        private static void UpdateCursor()
        {
            // With two nested waits, the first Dispose leaves the count at 1 and the cursor stays.
            // The second sets it to 0 and clears the override.
            Mouse.OverrideCursor = _waitCount > 0 ? (_cursor ?? Cursors.Wait) : null;
        }
    }
}
