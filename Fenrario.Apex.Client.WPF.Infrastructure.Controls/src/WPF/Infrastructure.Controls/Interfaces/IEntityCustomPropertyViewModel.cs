/*
 * Contract for an editable, change-notifying view model of one keyed custom property, holding its
 * value, mask, header, CustomEntityPropertyType and calculated flag. It is filled through Populate
 * and checked through Validate, which returns the WPF System.Windows.Controls.ValidationResult
 * type.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Controls;
    
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    
    #endregion

    /// <summary>
    /// Contract for the ViewModels of the CustomProperties for controls on the views.    
    /// </summary>
    public interface IEntityCustomPropertyViewModel : IEditableViewModel, INotifyPropertyChanged
    {
        string Key { get; set; }
        object Value { get; set; }
        string Mask { get; set; }
        string Header { get; set; }
        CustomEntityPropertyType Type { get; set; }      
        void Populate(object value);        
        ValidationResult Validate();
        bool IsCalculated { get; set; }
    }
}
