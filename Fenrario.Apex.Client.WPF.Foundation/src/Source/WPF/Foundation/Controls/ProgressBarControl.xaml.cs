/*
 * Progress bar view whose ViewModel property reads and writes DataContext; the getter returns null
 * when DataContext is not an IProgressBarViewModel.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    public partial class ProgressBarControl
    {
        public ProgressBarControl()
        {
            InitializeComponent();
        }

        public IProgressBarViewModel ViewModel
        {
            get
            {
                return DataContext as IProgressBarViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
