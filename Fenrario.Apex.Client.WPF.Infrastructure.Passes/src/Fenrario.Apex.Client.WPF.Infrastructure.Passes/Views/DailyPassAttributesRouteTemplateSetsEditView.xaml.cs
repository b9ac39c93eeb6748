using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// The route template sets of a daily pass and how it keeps to them.
    /// </summary>
    public partial class DailyPassAttributesRouteTemplateSetsEditView : BaseView
    {
        /// <summary>
        /// All layout comes from the markup loaded here; this view adds no logic of its own.
        /// </summary>
        public DailyPassAttributesRouteTemplateSetsEditView()
        {
            InitializeComponent();
        }
    }
}
