/*
 * Describes user-group columns. The shared identifier and description columns are always present.
 * Two string columns, for the default perspective and the primary enterprise view, are added only
 * when the current user's purchased features include OperationalInsight. The feature check runs
 * once per construction, so the column set reflects the permissions at that moment. Save options
 * enable every property.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     The list of UserGroup PropertyDescriptors
    /// </summary>
    public class UserGroupPropertyDescriptorList : EntityPropertyDescriptorList<UserGroup>
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
		{
            EntityPropertyDescriptorList<UserGroup>.CreateIdentifierPropertyDescriptor(),
            
            EntityPropertyDescriptorList<UserGroup>.CreateDescriptionPropertyDescriptor()
		};
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupPropertyDescriptorList"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="regionContext">The region context.</param>
		public UserGroupPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
			: base(container, regionContext)
		{
            // _propertyDescriptors is an instance field, so adding to it changes only this
            // object's list. The additions come before Initialize, so they are part of what it
            // receives.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.OperationalInsight))
            {
                // Neither added column can be mass-edited; each binds to an identifier string on
                // the group.
                _propertyDescriptors.Add(new EntityPropertyDescriptor("default_perspective", "ClientSharedPreferenceIdentifier", typeof(UserGroup))
                {
                    Title = ProjectResources.EnterpriseDefaultPerspectiveCaption,
                    Type = typeof(string),
                    AllowMassEdit = false
                });

                _propertyDescriptors.Add(new EntityPropertyDescriptor("primary_view", "PrimaryEnterpriseViewIdentifier", typeof(UserGroup))
                {
                    Title = ProjectResources.PrimaryEnterpriseViewCaption,
                    Type = typeof(string),
                    AllowMassEdit = false
                });
            }
			// Without OperationalInsight only the two shared descriptors reach Initialize; with
			// it, four.
			Initialize(_propertyDescriptors, savePropertyOptions: _savePropertyOptions);
		}

        // Properties -----------------------------------------------------------------
        /// <summary>
        ///     Gets save property options.
        /// </summary>
        private UserGroupPropertyOptions _savePropertyOptions
        {
            get
            {
                UserGroupPropertyOptions options = new UserGroupPropertyOptions();
                // Every property is enabled, including ones for columns that may not have been
                // added.
                options.EnableAllProperties();

                return options;
            }
        }
	}
}
