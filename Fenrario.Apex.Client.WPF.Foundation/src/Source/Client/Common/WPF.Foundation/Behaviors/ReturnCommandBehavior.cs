/*
 * Prism command behavior for a single-line TextBox: pressing Return runs the command with the
 * box's text as its parameter and then clears the box. An optional
 * DefaultTextAfterCommandExecution acts as placeholder text, written in when the box loses focus
 * while empty and removed when it gains focus while still showing it.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Behaviors
{
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Commands;

    public class ReturnCommandBehavior : CommandBehaviorBase<TextBox>
    {
        public ReturnCommandBehavior(TextBox textBox) : base(textBox)
        {
            // Stops Return from inserting a line break, so the key only acts as the command
            // trigger.
            textBox.AcceptsReturn = false;

            textBox.KeyDown += (s, e) => KeyPressed(e.Key);
            textBox.GotFocus += (s, e) => GotFocus();
            textBox.LostFocus += (s, e) => LostFocus();
        }

        public string DefaultTextAfterCommandExecution { get; set; }

        protected void KeyPressed(Key key)
        {
            if (key == Key.Return && TargetObject != null)
            {
                // The parameter is taken from the text at the moment Return is pressed, before
                // ResetText empties the box.
                CommandParameter = TargetObject.Text;
                ExecuteCommand();

                ResetText();
            }
        }

        private void GotFocus()
        {
            if (TargetObject != null && TargetObject.Text == DefaultTextAfterCommandExecution)
            {
                ResetText();
            }
        }

        private void ResetText()
        {
            // Clear text. Default text will be set when LostFocus is called 
            TargetObject.Text = string.Empty;
        }

        private void LostFocus()
        {
            if (TargetObject != null &&
                string.IsNullOrEmpty(TargetObject.Text) &&
                DefaultTextAfterCommandExecution != null)
            {
                TargetObject.Text = DefaultTextAfterCommandExecution;
            }
        }
    }
}
