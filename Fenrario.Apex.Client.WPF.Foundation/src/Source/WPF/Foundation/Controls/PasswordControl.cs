/*
 * Extends the DevExpress password editor with one bindable Validator property that holds a WPF
 * ValidationRule, null by default; nothing in this class applies the rule itself.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    public class PasswordControl : PasswordBoxEdit
    {
        #region Fields

        public static readonly DependencyProperty ValidatorProperty =
            DependencyProperty.Register("Validator", typeof(ValidationRule), typeof(PasswordControl), new UIPropertyMetadata(null));

        #endregion

        #region Properties

        public ValidationRule Validator
        {
            get
            {
                return (ValidationRule)GetValue(ValidatorProperty);
            }
            set
            {
                SetValue(ValidatorProperty, value);
            }
        }

        #endregion
    }
}
