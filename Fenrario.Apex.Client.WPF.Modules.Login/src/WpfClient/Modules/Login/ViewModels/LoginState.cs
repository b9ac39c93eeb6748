namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
	/// <summary>
	/// flags to enable/disable UI
	/// </summary>
	public enum LoginState
	{
		/// <summary>
		/// allow user to enter username/password
		/// </summary>
		PromptLogin,
		/// <summary>
		/// Trying to perform login operation with given username/password
		/// </summary>
		LoggingIn,
		/// <summary>
		/// upgrading in progress - prompt user
		/// </summary>
		Upgrading,
		/// <summary>
		/// Logout the user 
		/// </summary>
		LoggingOut,
		/// <summary>
		/// prompt for support login information in place of regular login
		/// </summary>
		SupportLogin,
		/// <summary>
		/// failure prompt
		/// </summary>
		Failed,
		/// <summary>
		/// prompt for user
		/// </summary>
		VehicleLicenseViolationWarning,
		/// <summary>
		/// upgrading the culture
		/// </summary>
		UpgradingCulture,
		/// <summary>
		/// Trying to perform Single sign on
		/// </summary>
		PromptSingleSignOnLogin,
		/// <summary>
		/// the user has logged out - prompt for login
		/// </summary>
		NotLoggedIn
	}
}
