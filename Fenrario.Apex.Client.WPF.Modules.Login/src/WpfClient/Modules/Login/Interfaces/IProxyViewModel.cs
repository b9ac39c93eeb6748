using System;
using System.ComponentModel;
using System.Windows.Input;

using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;


namespace Fenrario.Apex.Client.WPF.Modules.Login.Interfaces
{
	/// <summary>
	/// Interface representing the view model for the Proxy details
	/// </summary>
	public interface IProxyViewModel: IBaseViewModel, IDisposable, INotifyPropertyChanged
	{
		/// <summary>
		/// the save preferences command
		/// </summary>
		ICommand SaveCommand { get; }
		
		/// <summary>
		/// Gets/sets whether or not the proxy is enabled.
		/// </summary>
		bool Enabled { get; set; }
		
		/// <summary>
		/// Gets/sets whether or not default proxy settings should be used.
		/// </summary>
		bool UseDefaultSettings { get; set; }
		
		/// <summary>
		/// Gets/sets whether or not custom proxy settings should be used.
		/// </summary>
		bool UseCustomProxySettings { get; set; }
	
		/// <summary>
		/// Gets/sets the password
		/// </summary>
		string Password { get; set; }
		
		/// <summary>
		/// gets/sets the displayed password
		/// </summary>
		string DisplayedPassword { get; set; }
		
		/// <summary>
		/// gets/sets verified displayed password
		/// </summary>
		string VerifiedDisplayedPassword { get; set; }
		
		/// <summary>
		/// Gets/sets the URL of the proxy.
		/// </summary>
		string URL { get; set; }
		
		/// <summary>
		/// Gets/sets the port of the proxy.
		/// </summary>
		int Port { get; set; }
		
		/// <summary>
		/// Gets/sets the user id for the proxy.
		/// </summary>
		string UserID { get; set; }
		
		/// <summary>
		/// Gets the validation error (for the IDataErrorInfo)
		/// </summary>
		string ValidationError { get; }

		/// <summary>
		/// Gets the ProxyPreferences object
		/// </summary>
		ProxyPreferences ProxyPreferences { get; }
	}
}
