using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
	/// <summary>
	/// Property descriptor list class describes configuration of the
	/// <c>WorkerType</c>'s property grid control panels.
	/// </summary>
	public class WorkerTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<WorkerType>
	{
		#region Constructor

		public WorkerTypePropertyDescriptorList( IUnityContainer container, SingleRegionContext regionContext ) : base(container, regionContext)
		{
			// The field initializer has already filled the list before this runs, so only the
			// identifier and description descriptors are passed in.
			Initialize( _propertyDescriptors, _savePropertyOptions );
		}

		#endregion

		#region Internal Properties

		/// <summary>
		/// Gets options for save action.
		/// </summary>
		private WorkerTypePropertyOptions _savePropertyOptions {
			get {
				// Each read builds a new options object with every property enabled, so no
				// instance is shared between callers.
				WorkerTypePropertyOptions options = new WorkerTypePropertyOptions();
				options.EnableAllProperties();
				return options;
			}
		}

		#endregion

		#region Private Data Members

		/// <summary>
		/// List of entity properties.
		/// </summary>
		List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
			{ 
				//Identifier
				CreateIdentifierPropertyDescriptor(),
				//Description
				CreateDescriptionPropertyDescriptor(),
			};

		#endregion
	}
}
