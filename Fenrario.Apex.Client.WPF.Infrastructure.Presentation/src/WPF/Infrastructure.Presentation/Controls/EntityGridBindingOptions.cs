/*
 * Options object with three settable flags for what an entity grid shows in non-paged mode: column
 * filter, auto filter and total summary.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class EntityGridBindingOptions
    {
        /// <summary>
        /// The backing fields start at true, so an instance created without setting them turns on
        /// all three features.
        /// </summary>
        private bool _showColumnFilterInNonPagedMode = true;
        private bool _showAutoFilterInNonPagedMode = true;
        private bool _showTotalSummaryInNonPagedMode = true;

        public bool ShowColumnFilterInNonPagedMode
        {
            get { return _showColumnFilterInNonPagedMode; }
            set { _showColumnFilterInNonPagedMode = value; }
        }

        public bool ShowAutoFilterInNonPagedMode
        {
            get { return _showAutoFilterInNonPagedMode; }
            set { _showAutoFilterInNonPagedMode = value; }
        }
        
        public bool ShowTotalSummaryInNonPagedMode
        {
            get { return _showTotalSummaryInNonPagedMode; }
            set { _showTotalSummaryInNonPagedMode = value; }
        }
    }
}
