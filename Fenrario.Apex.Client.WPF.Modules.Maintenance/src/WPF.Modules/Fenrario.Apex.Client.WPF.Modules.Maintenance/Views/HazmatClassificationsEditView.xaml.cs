/*
 * Code-behind for an edit view that adds an IsReadOnly flag as a WPF dependency property, so
 * markup and bindings can drive it, and loads its markup in the constructor.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class HazmatClassificationsEditView
    {
        /// <summary>
        /// Registered with a default of false, so the view starts editable until a binding or
        /// caller sets the flag.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(HazmatClassificationsEditView), new UIPropertyMetadata(false));

        public bool IsReadOnly
        {
            get
            {
                return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        public HazmatClassificationsEditView()
        {
            InitializeComponent();
        }
    }
}
