/*
 * A progress reflector that is never visible and whose invalidation only pumps the current
 * thread's dispatcher, letting queued work of higher than Background priority run first.
 */
using DevExpress.XtraPrinting.Native;
using System.Threading;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    public class CustomProgressReflector : ReflectorBarBase
    {
        protected override void Invalidate(bool withChildren)
        {
            // 100000 ticks is 10 milliseconds, the longest the empty Background-priority call may
            // wait.
            var ts = new System.TimeSpan(100000);

            Dispatcher.CurrentDispatcher.Invoke(new ThreadStart(() => { return; }), ts,
                DispatcherPriority.Background);
        }

        public override bool Visible
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
    }
}
