using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Popups.Calendar;
using DevExpress.Xpf.Editors.Popups.Calendar.Calculators;
using DevExpress.Xpf.Editors.Popups.Calendar.ViewItems;
using DevExpress.Xpf.Editors.Popups.Calendar.Views;
using DevExpress.Xpf.Editors.Popups.Native;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for RestrictedDateEdit.xaml
    /// </summary>
    public partial class RestrictedDateEdit : DateEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RestrictedDateEdit"/> class.
        /// </summary>
        public RestrictedDateEdit()
        {
            // Everything this editor adds to DateEdit comes from its XAML, which is loaded here.
            this.InitializeComponent();
        }
    }
}
