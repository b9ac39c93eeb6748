namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Interface for the dialog that lists the features purchased and those that can be purchased.
    /// </summary>
    public interface IPurchasedFeaturesView : IDialogView
    {
    }
}
