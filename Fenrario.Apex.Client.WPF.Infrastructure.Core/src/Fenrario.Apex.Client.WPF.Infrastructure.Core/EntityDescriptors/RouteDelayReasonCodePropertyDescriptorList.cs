/*
 * Describes a RouteDelayReasonCode with just identifier and description descriptors. These are
 * passed to the base Initialize together with options that have every property enabled.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides RouteDelayReasonCode property information.
    /// </summary>
    public class RouteDelayReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<RouteDelayReasonCode>
    {
        #region Private Fields

        /// <summary>
        /// An instance field initializer cannot use instance members, so the two factory methods
        /// called here are static. The list is rebuilt for each instance before the base
        /// constructor runs.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RouteDelayReasonCodePropertyDescriptorList" /> class.
        /// </summary>
        public RouteDelayReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        #endregion Public Constructors

        #region Private Properties

        /// <summary>
        /// A get-only property that returns a new, fully enabled options object on every read. The
        /// constructor reads it once, when calling Initialize.
        /// </summary>
        private RouteDelayReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                RouteDelayReasonCodePropertyOptions options = new RouteDelayReasonCodePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }

        #endregion Private Properties
    }
}
