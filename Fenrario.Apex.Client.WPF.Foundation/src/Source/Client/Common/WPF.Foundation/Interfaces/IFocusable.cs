/*
 * Implemented by items that can place their own initial keyboard focus.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IFocusable
    {
        #region Public Methods

        void SetInitialFocus();

        #endregion 
    }
}
