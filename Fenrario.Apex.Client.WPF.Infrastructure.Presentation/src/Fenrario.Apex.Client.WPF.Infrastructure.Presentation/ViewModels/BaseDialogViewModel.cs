using System;
using System.Text;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Abstract base implementation of IDialogViewModel for a standard dialog view model.
    /// </summary>
    public class BaseDialogViewModel : EditableViewModel, IDialogViewModel
    {
        #region Events
        /// <summary>
        /// Invoked when a close request is made on the ViewModel (the Close ICommand has been executed). Do not
        /// invoke this event directly, use the ViewModel 'Close' ICommand.
        /// </summary>
        public event Action<Object> RequestClose;

        #endregion Events

        #region Constructors
        /// <summary>
        /// This constructor is only here to keep the Designer happy.
        /// </summary>
        protected BaseDialogViewModel() : this(new TitleViewModel())
        {

        }

        /// <summary>
        /// Close executes FireRequestClose and is guarded by CanClose, so subclasses override those
        /// rather than replacing the command.
        /// </summary>
        public BaseDialogViewModel(ITitleViewModel titleInfo) : base(titleInfo)
        {
            Close = new DelegateCommandEx(FireRequestClose, CanClose, true);
        }

        #endregion Construcors

        #region Properties

        public ICommand Close { get; protected set; }

        #endregion

        #region Methods
        /// <summary>
        /// Invokes the RequestClose event and Disposes any Managed IDisposable resources.
        /// </summary>
        /// <param name="dialogView">The dialog view that we're closing</param>
        protected virtual void FireRequestClose(object dialogView)
        {
            // Cleared before listeners run, so a close never reports pending edits to them.
            HasUnsavedChanges = false;
            if (RequestClose != null)
            {
                RequestClose(dialogView);
            }
            // Disposal happens after every RequestClose handler has returned. Nothing should use
            // this instance once Close has executed.
            base.Dispose();
        }

        /// <summary>
        /// Determines whether or not the dialog view can be closed (default is true, override to implement whatever
        /// business logic is needed to determine this).
        /// </summary>
        /// <param name="dialogView">the dialog view that we're attempting to close</param>
        /// <returns>Whether or not this dialog will handle a close request at this time</returns>
        protected virtual bool CanClose(object dialogView)
        {
            return true;
        }

        /// <summary>
        /// Creates the Confirmation Code
        /// </summary>
        /// <returns></returns>
        protected string CreateConfirmationCode()
        {
            // Builds an 8-character code from random code points in [48, 91). Example: NextDouble
            // 0.5 gives 0.5 * 43 + 48 = 69.5, truncated to 69, which is 'E'.
            Random randomNumber = new Random();
            int stringLength = 8;
            int startCode = 91;
            int offset = (Int32)'0';
            StringBuilder codeBuilder = new StringBuilder();

            while (stringLength > 0)
            {
                string code = char.ConvertFromUtf32((int)(
                randomNumber.NextDouble() * (startCode - offset) + offset));

                // Draws of 58 to 64 (':' through '@') are rejected and redrawn, so the result
                // holds only 0-9 and A-Z. The number of loop passes varies.
                if (char.IsLetterOrDigit(code[0]))
                {
                    codeBuilder.Append(code);
                    stringLength--;
                }
            }

            return codeBuilder.ToString();
        }
        #endregion Methods
    }
}
