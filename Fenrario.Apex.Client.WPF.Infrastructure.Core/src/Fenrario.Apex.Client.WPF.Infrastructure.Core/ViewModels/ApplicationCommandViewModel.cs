/*
 * Wraps a command with the title, tooltip and icon shown for it, and gates it behind an optional
 * purchasable feature or module. Purchased checks the current user's purchased flags. While it is
 * false, Description gains a not-purchased line and Icon returns a purchasable variant of the
 * bitmap. PurchaseCommand either runs Command or, when ShowPurchaseRequiredMessage is set, shows a
 * purchase prompt instead.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Represents a command so that it can have an Icon , Description and a Title
    /// </summary>
    public class ApplicationCommandViewModel : BaseViewModel,IApplicationCommandViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCommandViewModel"/> class.
        /// </summary>
        public ApplicationCommandViewModel()
        {
            // Created once here; PurchaseCommandExecute decides on each call whether to prompt or
            // to run Command.
            PurchaseCommand = new DelegateCommandEx(PurchaseCommandExecute);
        }

        /// <summary>
        /// Gets or sets the title. 
        /// </summary>
		public string Title
        {
            // Title, Description and Icon all store into TitleInfo and raise their own property
            // change notification.
            get { return TitleInfo.Title; }
            set
            {
                TitleInfo.Title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
		public string Description
        {
            get
            {
				// Example: with PurchasableFeature set but not owned, the result is the tooltip, a
				// newline, then MenuItemNotPurchasedFormat filled with the feature's localized
				// name. With neither feature nor module set, Purchased is true and only the
				// tooltip is returned.
				if (!Purchased)
                {
                    string message = null;

                    if (PurchasableFeature != null)
                    {
                        message = string.Format(ProjectResources.MenuItemNotPurchasedFormat, ((PurchasableFeaturesEx)PurchasableFeature).ToLocalizedString());
                    }
                    else if (PurchasableModule != null)
                    {
                        message = string.Format(ProjectResources.MenuItemNotPurchasedFormat, ((PurchasableModules)PurchasableModule).ToLocalizedString());
                    }

                    return TitleInfo.Tooltip + Environment.NewLine + message;
                }

                return TitleInfo.Tooltip;
            }
            set
            {
                TitleInfo.Tooltip = value;
                OnPropertyChanged("Description");
            } 
        }

        /// <summary>
        /// The command that this proxy represents.
        /// </summary>
        public ICommand Command { get; set; }

        /// <summary>
        /// The command that pulls up the upgrade tab for purchasable features.
        /// </summary>
        public ICommand PurchaseCommand { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
       public Bitmap Icon
        {
            get
            {
                // A new bitmap is built on every read while unpurchased. The stored icon is left
                // as it is, so the plain icon shows once Purchased turns true.
                if (!Purchased && TitleInfo.Icon != null)
                {
                    var bmp = PurchasableIconTool.CreatePurchasableToolbarButtonBitmap(TitleInfo.Icon);
                    return bmp;
                }

                return TitleInfo.Icon;
            }
            set
            {
                TitleInfo.Icon = value;
                OnPropertyChanged("Icon");
            }
        }

        public bool Purchased
        {
            get
            {
                // A feature takes priority over a module when both are set. HasFlag needs every
                // bit of the required value, so a feature made of two flags counts as purchased
                // only when the user owns both.
                if (PurchasableFeature != null)
                {
                    return UserPermissions.Current.PurchasedFeaturesEx.HasFlag((PurchasableFeaturesEx)PurchasableFeature);
                }
                else if (PurchasableModule != null)
                {
                    return UserPermissions.Current.PurchasedModules.HasFlag((PurchasableModules)PurchasableModule);
                }

                // With nothing to purchase, the command counts as owned.
                return true;
            }
        } 

        public bool ShowPurchaseRequiredMessage { get; set; }
        public PurchasableFeaturesEx? PurchasableFeature { get; set; }
        public PurchasableModules? PurchasableModule { get; set; }

        /// <summary>
        /// The command that gets executed when the not purchased command gets executed here.
        /// </summary>
        private void PurchaseCommandExecute()
        {
            // The prompt is a custom message box with OK and Cancel, plus an extra panel holding
            // the upgrade icon and a caption. OK opens the purchased features view resolved
            // through the service locator. Cancel does nothing, and neither choice runs Command.
            if (ShowPurchaseRequiredMessage)
            {
                string message  = null;

                if (PurchasableFeature != null)
                {
                    message = string.Format(ProjectResources.PurchaseRequiredFormatMessage, ((PurchasableFeaturesEx) PurchasableFeature).ToLocalizedString());
                }
                else if (PurchasableModule != null)
                {
                    message = string.Format(ProjectResources.PurchaseRequiredFormatMessage, ((PurchasableModules)PurchasableModule).ToLocalizedString());
                }

                var panel = new StackPanel
                {
                    Orientation = Orientation.Horizontal
                };

                var image = new System.Windows.Controls.Image
                {
                    Source    = ImageTool.BitmapToBitmapSource(ProjectResources.UpgradeToolbarIcon),
                    Margin = new Thickness(0, 0, 5, 0)
                };

                var textBlock = new TextBlock
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = ProjectResources.ViewOptionalFeaturesCaption

                };

                panel.Children.Add(image);
                panel.Children.Add(textBlock);

                if (CustomMessageBox.Show(message, ProjectResources.PurchaseRequiredTitle, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk, null, panel) == MessageBoxResult.OK)
                {
                    RegionTool.AddView(ServiceLocator.Current.GetInstance<IPurchasedFeaturesView>());
                }

                return;
            }
            // Without the prompt flag, the wrapped command runs with a null parameter, whether or
            // not it is purchased.
            Command.Execute(null);
        }  

    }
}
