using System;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition required for a ChangePasswordViewModel.
  /// </summary>
  public interface IChangePasswordViewModel : IBaseViewModel, IDialogViewModel
  {
    /// <summary>
    /// Gets the Save Command.
    /// </summary>
    ICommand SaveCommand { get; }

    /// <summary>
    /// Represents a request to change the user's password.
    /// </summary>
    event EventHandler<UpdatePasswordEventArgs> UpdatePassword;

    /// <summary>
    /// Gets or sets the old password.
    /// </summary>
    string OldPassword { get; set; }

    /// <summary>
    /// Gets or sets the new password.
    /// </summary>
    string NewPassword { get; set; }

    /// <summary>
    /// Gets or sets the verified new password.
    /// </summary>
    string VerifiedNewPassword { get; set; }

    /// <summary>
    /// Stores any validation errors that occur during domain validation.
    /// </summary>
    string ValidationError { get; }

    /// <summary>
    /// Defines whether or not the old password is required.
    /// </summary>
    bool RequiresOldPassword { get; set; }

    /// <summary>
    /// Gets or sets the password policy.
    /// </summary>
    PasswordPolicy PasswordPolicy { get; set; }
  }
}
