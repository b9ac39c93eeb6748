/*
 * Describes user columns and the options used when saving users. The identifier and description
 * columns are ClientPropertyDescriptor instances that also name EmailAddress and Name, and they
 * are titled as email address and name. The first, middle and last name parts bind to nested Name
 * properties and are hidden in the list view. IsDisabled and IsOpportunitySubscriber are
 * mandatory-visible. The invalid login count and last login time are shown in plot info and cannot
 * be mass-edited. The save options start with every property enabled and then drop the Type option
 * when the current user lacks the Common purchasable feature.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     The list of User PropertyDescriptors
    /// </summary>
    public class UserPropertyDescriptorList : EntityPropertyDescriptorList<User>
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new ClientPropertyDescriptor("identifier", "Identifier", "EmailAddress", typeof(User), null)
            {
                // Neither the email-address identifier nor the name description can be
                // mass-edited. The name column is given list sort index 0 and has sorting allowed
                // explicitly.
                Title = ProjectResources.EmailAddressTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },

            new ClientPropertyDescriptor("description", "Description", "Name", typeof(User), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.NameTitle,
                Type = typeof(string),
                ListColumnSortIndex = 0,
                AllowSorting = true
            },

            new EntityPropertyDescriptor("name_first", "Name.First", typeof(User))
            {
                ListViewDisplay = DisplayMode.Hidden,
                Title = ProjectResources.FirstNameTitle,
                Type = typeof(string)
            },
            
            new EntityPropertyDescriptor("name_middle", "Name.Middle", typeof(User))
            {
                ListViewDisplay = DisplayMode.Hidden,
                Title = ProjectResources.MiddleNameTitle,
                Type = typeof(string)
            },

            new EntityPropertyDescriptor("name_last", "Name.Last", typeof(User))
            {
                ListViewDisplay = DisplayMode.Hidden,
                Title = ProjectResources.LastNameTitle,
                Type = typeof(string)
            },

            new EntityPropertyDescriptor("isDisabled", "IsDisabled", typeof(User)) 
			{
				ListViewDisplay = DisplayMode.MandatoryVisible,
                Title = ProjectResources.IsDisabledTitle,
                Type = typeof(bool)
			},

            new EntityPropertyDescriptor("isOpportunitySubscriber", "IsOpportunitySubscriber", typeof(User))
            {
                ListViewDisplay = DisplayMode.MandatoryVisible,
                Title = ProjectResources.IsOpportunitySubscriberTitle,
                AllowMassEdit = false,
                Type = typeof(bool)
            },

            new EntityPropertyDescriptor("isWebServiceIntegrationUser", "IsWebServiceIntegrationUser", typeof(User))
            {
                ListViewDisplay = DisplayMode.Visible,
                Title = ProjectResources.IsWebServiceIntegrationUserTitle,
                Type = typeof(bool),
                AllowMassEdit = false,
                IsQueryable = false
            },

            new EntityPropertyDescriptor("invalid_login_count", "InvalidLoginCount", typeof(User)){
                AllowMassEdit = false,
                Title = ProjectResources.InvalidLoginCountTitle,
                Type = typeof(short),
                PlotInfoDisplay = DisplayMode.Visible
            },

            new EntityPropertyDescriptor("last_login_time", "LastLoginTime", typeof(User)){
                AllowMassEdit = false,
                Title = ProjectResources.LastLoginTimeTitle,
                Type = typeof(System.DateTime),
                PlotInfoDisplay = DisplayMode.Visible
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public UserPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
			: base(container, regionContext)
		{
            // Reads _savePropertyOptions once, so the feature check in the getter runs exactly
            // once per construction.
            Initialize(_propertyDescriptors, savePropertyOptions: _savePropertyOptions);
		}

        // Properties -----------------------------------------------------------------
        /// <summary>
        ///     Gets save property options.
        /// </summary>
        private UserPropertyOptions _savePropertyOptions
        {
            // Recomputed on every read, so each access reflects the current user's purchased
            // features.
            get
            {
                UserPropertyOptions options = new UserPropertyOptions();
                // Must come first: the feature check below only clears an option, and calling this
                // afterwards would switch Type back on.
                options.EnableAllProperties();

                // Example: without the Common feature, every option ends true except Type, which
                // is false; with the feature, Type stays true like the rest.
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Common))
                {
                    options.Type = false;
                }

                return options;
            }
        }
	}
}
