using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    /// <summary>
    /// The interface for the strategy for tab content for PassAttributesEditView TabControl
    /// </summary>
    public interface IPassAttributesEditViewStrategy
    {
        /// <summary>
        /// Adds the view content
        /// </summary>
        /// <param name="tabControl"></param>
        void AddTabs(DXTabControl tabControl);
    }
}
