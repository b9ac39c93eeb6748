using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
	/// <summary>
	/// A menu entry that is compared and hashed by Identifier only. Its Command is either supplied
	/// by the caller or built from delegates.
	/// </summary>
	public class ContextMenuItem : IContextMenuItem
	{
		public ContextMenuItem()
		{
		}

		public ContextMenuItem(string identifier, string title, string toolTip, ICommand command, bool startsNewGroup = false, object commandParameter = null, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null, bool isDefault = false)
		{
			Identifier = identifier;
			Title = title;
			ToolTip = toolTip;
			Command = command;
			StartsNewGroup = startsNewGroup;
			CommandParameter = commandParameter;
			RequiredPurchaseFeature = purchaseFeature;
			RequiredPurchaseModule = purchaseModule;
			IsDefault = isDefault;
		}

		/// <summary>
		/// Sub-menu form. Command, ToolTip and CommandParameter stay null, so CanExecute and
		/// Execute must not be called on items built this way.
		/// </summary>
		public ContextMenuItem(string identifier, string title, List<IContextMenuItem> subItems, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
		{
			Identifier = identifier;
			Title = title;
			SubItems = subItems;
			RequiredPurchaseFeature = purchaseFeature;
			RequiredPurchaseModule = purchaseModule;
		}

		/// <summary>
		/// Same as the sub-menu form, but the item also carries a command of its own.
		/// </summary>
		public ContextMenuItem(string identifier, string title, List<IContextMenuItem> subItems, ICommand command, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
		{
			Identifier = identifier;
			Title = title;
			SubItems = subItems;
			RequiredPurchaseFeature = purchaseFeature;
			RequiredPurchaseModule = purchaseModule;
			Command = command;
		}

		/// <summary>
		/// Wraps the delegates in a DelegateCommandEx with the logger and the wait-service flag.
		/// StartsNewGroup and IsDefault stay false.
		/// </summary>
		public ContextMenuItem(string identifier, string title, string toolTip, Action executeMethod, Func<bool> canExecuteMethod, ICustomLogger customLogger, bool startsWaitService = true, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
		{
			ICommand commandX = new DelegateCommandEx(executeMethod, canExecuteMethod, customLogger, startsWaitService);

			Identifier = identifier;
			Title = title;
			ToolTip = toolTip;
			Command = commandX;
			StartsNewGroup = false;
			CommandParameter = null;
			RequiredPurchaseFeature = purchaseFeature;
			RequiredPurchaseModule = purchaseModule;
		}

		/// <summary>
		/// Like the previous overload, except the delegates receive CommandParameter as their
		/// argument.
		/// </summary>
		public ContextMenuItem(string identifier, string title, string toolTip, Action<object> executeMethod, Func<object, bool> canExecuteMethod, object commandParameter, ICustomLogger customLogger, bool startsWaitService = true, PurchasableFeaturesEx? purchaseFeature = null, PurchasableModules? purchaseModule = null)
		{
			ICommand commandX = new DelegateCommandEx(executeMethod, canExecuteMethod, customLogger, startsWaitService);

			Identifier = identifier;
			Title = title;
			ToolTip = toolTip;
			Command = commandX;
			StartsNewGroup = false;
			CommandParameter = commandParameter;
			RequiredPurchaseFeature = purchaseFeature;
			RequiredPurchaseModule = purchaseModule;
		}

		/// <summary>
		///     Displays the item title in debug output
		/// </summary>
		public override string ToString()
		{
			return Title;
		}

		/// <summary>
		///     Overridden to compare the Identifier property
		/// </summary>
		public override bool Equals(object obj)
		{
			// Accepts any IContextMenuItem, so an item of another implementation with the same
			// Identifier counts as equal.
			IContextMenuItem cmpMenuItem = obj as IContextMenuItem;

			if (cmpMenuItem == null)
				return false;

			return cmpMenuItem.Identifier == Identifier;
		}

		/// <summary>
		///     Overridden to return the hash code of the Identifier property
		/// </summary>
		public override int GetHashCode()
		{
			// A null Identifier hashes to 0, which matches Equals treating two null Identifiers as
			// equal.
			if (Identifier != null)
				return Identifier.GetHashCode();

			return 0;
		}

		public string Identifier { get; set; }
		public ICommand Command { get; set; }
		public object CommandParameter { get; set; }
		public string Title { get; set; }
		public string ToolTip { get; set; }
		/// <summary>
		///     Gets or sets whether the item is the first of a group of items
		/// </summary>
		public bool StartsNewGroup { get; set; }
		public bool IsHidden { get; set; }
		public bool IsCheckable { get; set; }
		/// <summary>
		///     Gets or sets whether the item is the default action of its menu
		/// </summary>
		public bool IsDefault { get; set; }
		public List<IContextMenuItem> SubItems { get; set; }

		/// <summary>
		/// Command must be set before this is called. It receives CommandParameter, which may be
		/// null.
		/// </summary>
		public bool CanExecute()
		{
			return Command.CanExecute(CommandParameter);
		}

		public void Execute()
		{
			Command.Execute(CommandParameter);
		}

		/// <summary>
		///     Gets or sets the value of PurchasableFeature the user must be granted
		/// </summary>
		public PurchasableFeaturesEx? RequiredPurchaseFeature { get; set; }

		/// <summary>
		///     Gets or sets the value of PurchasableModule the user must be granted
		/// </summary>
		public PurchasableModules? RequiredPurchaseModule { get; set; }

		/// <returns>
		///     True if the current user is purchased / allowed to use this menu item
		/// </returns>
		public bool Purchased
		{
			get
			{
				// Evaluated on every read against the current user's permissions. A null feature
				// or module is passed through unchanged.
				return UserPermissions.Current.Purchased(RequiredPurchaseFeature, RequiredPurchaseModule);
			}
		}

		/// <summary>
		///     An action to be run when the menu item has focus
		/// </summary>
		public Action OnGotFocus { get; set; }
	}
}
