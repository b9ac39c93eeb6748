using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// Interface for the ViewModel of the UserSecurityView.
	/// </summary>
	public interface IUserSecurityViewModel : IBaseViewModel, IDialogViewModel
	{
		/// <summary>
		/// Gets and sets the setting that indicates the interval after which password expires
		/// </summary>
		short PasswordExpireAfterDays { get; set; }
        
		/// <summary>
		/// Gets or sets setting that indicates the PasswordExpireAfterDays textbox is enabled
		/// </summary>
		bool PasswordExpireAfterDaysIsEnabled { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates the number of days before a user is notified that their password is about to expire
		/// </summary>
		short NotifyPasswordExpireInDays { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates the number of historical passwords to keep in the system
		/// </summary>
		short PasswordHistoryLength { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates the number of password attempts before locking a user out
		/// </summary>
		short PasswordAttemptsBeforeLockingUserOut { get; set; }

		/// <summary>
		/// Gets or sets the setting that indicates whether a user can be locked out of the system
		/// </summary>
		bool EnableLockingUserOut { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates the minimum length of password
		/// </summary>
		short PasswordMinimumLength { get; set; }

		/// <summary>
		/// Gets or sets the setting that indicates whether or not a previous password can be re-used
		/// </summary>
		bool PreventPreviousPasswordReuse { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates the minimum number of numeric characters
		/// </summary>
		short PasswordMinimumNumericCharacterCount { get; set; }

		/// <summary>
		/// Gets and sets the setting that indicates whether or not a user's login name can be included in their password
		/// </summary>
		bool PasswordAllowUsernameMatch { get; set; }
	}
}
