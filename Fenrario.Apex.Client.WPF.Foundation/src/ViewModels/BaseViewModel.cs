/*
 * Abstract view-model base that holds title information and raises PropertyChanged, either by
 * member name or from a property lambda. Dispose saves persistable settings, then runs OnDispose,
 * then suppresses finalization. The finalizer runs only OnDispose and does not save settings.
 * VerifyPropertyName exists only in builds where DEBUG is defined.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Foundation.ViewModels
{
	/// <summary>
	/// BaseViewModel implements class for other view models IBaseViewModel interface and all necessary interfaces.
	/// </summary>
	public abstract class BaseViewModel : IBaseViewModel
	{
		protected BaseViewModel()
			: this(new TitleViewModel())
		{
		}


		protected BaseViewModel(ITitleViewModel titleInfo)
		{
			TitleInfo = titleInfo;
		}


		/// <summary>
		/// Raised when a property on this object has a new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;


		#region BaseViewModel Interface Implementation



		#region Validation
		/// <summary>
		/// Conditional removes calls to this method from builds without DEBUG. DebuggerStepThrough
		/// makes the debugger skip over it.
		/// </summary>
		[Conditional("DEBUG"), DebuggerStepThrough]
		public void VerifyPropertyName(string propertyName)
		{
			if (TypeDescriptor.GetProperties(this)[propertyName] == null)
			{
				string msg = "Invalid property name: " + propertyName;

				// The base auto-property is never assigned here, so it throws only when a derived
				// class overrides the getter to return true.
				if (ThrowOnInvalidPropertyName)
					throw new Exception(msg);
			}
		}

		protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

		#endregion

		#region Presentation Members

		public virtual ITitleViewModel TitleInfo { get; protected set; }

		public void UpdateTitle(string title)
		{
			// TitleInfo must be non-null. A null passed to the constructor surfaces here as a
			// NullReferenceException.
			TitleInfo.Title = title;
			OnPropertyChanged("TitleInfo");
		}


		#endregion


		#region Default Implementations

		protected virtual void OnDispose()
		{
		}

		protected virtual void SavePersistableSettings()
		{
		}

		protected virtual void RestorePersistableSettings()
		{
		}


		#endregion
		#endregion

		#region Protected Helper Methods

		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			// The handler is copied to a local so that an unsubscribe between the null check and
			// the call cannot leave it null.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs(propertyName);
				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// Raises PropertyChanged for the property that the expression names (() => this.Property).
		/// </summary>
		protected void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
		{
			// () => Title yields "Title". A body that is not a member access fails the cast with
			// InvalidCastException.
			OnPropertyChanged(((System.Linq.Expressions.MemberExpression)propertyExpression.Body).Member.Name);
		}

		#endregion




		#region IDisposable Members

		public void Dispose()
		{
			// Settings are saved before OnDispose runs, while the object's state is still intact.
			SavePersistableSettings();
			OnDispose();
			// Stops the finalizer from calling OnDispose a second time.
			GC.SuppressFinalize(this);
		}

		~BaseViewModel()
		{
			// Reached only when Dispose was never called. It runs on the finalizer thread.
			OnDispose();
		}

		#endregion

	}
}
