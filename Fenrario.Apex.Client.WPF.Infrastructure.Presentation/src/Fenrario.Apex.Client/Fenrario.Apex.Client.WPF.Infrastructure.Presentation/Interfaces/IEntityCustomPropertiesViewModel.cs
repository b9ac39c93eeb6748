using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Interface specifing the viewmodel for a view containing
    /// custom entity properties.
    /// </summary>
    public interface IEntityCustomPropertiesViewModel : IEditableViewModel
    {
        /// <summary>
        /// Populate the viewmodel.
        /// </summary>
        /// <param name="customProperties"></param>
        void Populate(Dictionary<String, Object> customProperties);

        /// <summary>
        /// Prepare the entity for removal from local storage.
        /// </summary>
        /// <param name="customProperties"></param>
        void PrepareDictionary(Dictionary<String, Object> customProperties);

        #region Properties

		/// <summary>
		/// Holds the view models respresenting the custom
		/// entity properties in the current entity in the
		/// editor.
		/// </summary>
		ObservableCollection<IEntityCustomPropertyViewModel> EntityCustomPropertyViewModels { get; set; }

		/// <summary>
		/// Validation is requested by the caller. Nothing in this interface raises an event when
		/// custom property values become invalid, so call Validate before relying on the values.
		/// </summary>
		ValidationResult Validate();

		#endregion Properties
	}
}
