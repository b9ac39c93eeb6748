using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  #pragma warning disable 1591
  /// <summary>
  /// Define the required members for the base list view model and value type specialized
  /// version. We use specialization to avoid the use of boxed value types.
  /// </summary>
  /// <typeparam name="T">The type to use.</typeparam>
  public interface IConfigurableListViewModel<T> 
    : IBaseListViewModel<T>
  {
    #region Commands
    /// <summary>
    /// Gets or sets the command for new view configuration
    /// </summary>
    ICommand NewViewCommand { get; }

    /// <summary>
    /// Gets or sets the command for clone view configuration
    /// </summary>
    ICommand CloneViewCommand { get; }

    /// <summary>
    /// Gets or sets the command to save view configuration
    /// </summary>
    ICommand SaveViewCommand { get; }

    /// <summary>
    /// Gets or sets the command to edit view configuration
    /// </summary>
    ICommand EditViewCommand { get; }

    /// <summary>
    /// Gets or sets the command to delete view configuration
    /// </summary>
    ICommand DeleteViewCommand { get; }
    #endregion Commands

    EntityViewConfiguration<T> ActiveViewConfiguration { get; set; }
    /// <summary>
    /// Get-only here, so callers can read the working configuration but cannot assign another one
    /// through this interface.
    /// </summary>
    EntityViewConfiguration<T> WorkingViewConfiguration { get; }
    /// <summary>
    /// Exposed as IEnumerable, so callers can enumerate configurations but not add or remove them
    /// through this member.
    /// </summary>
    IEnumerable<EntityViewConfiguration<T>> ActiveViewConfigurations { get; }

    event EventHandler ActiveViewConfigurationChanged;
    event EventHandler SyncViewConfiguration;

    /// <summary>
    /// U is independent of T, so lists of any element type can be filtered; the result keeps that
    /// type.
    /// </summary>
    List<U> FilterItemsByViewConfiguration<U>(List<U> items);

    /// <summary>
    /// Only the key is required; name and cannedView default to null when omitted.
    /// </summary>
    void AddCannedViewConfiguration(Guid key, string name = null, EntityViewConfiguration<T> cannedView = null);
    
    EntityViewConfiguration<T> GetDefaultCannedViewConfiguration();

    bool AutomaticallySaveViewConfigurations { get; set; }

    /// <summary>
    /// Nullable, so callers must handle having no key.
    /// </summary>
    Guid? LastUsedViewConfigurationKey { get; }

    /// <summary>
    /// Should be used when a temporary ViewConfiguration needs to be applied for the duration of process.
    /// MUST be followed up with a call to RemoveTemporaryViewConfigurations when temporary
    /// configurations are no longer needed
    /// </summary>
    void AddTemporaryViewConfiguration(EntityViewConfiguration<T> viewConfiguration);

    /// <summary>
    /// It is required to run this method when temporary viewconfigurations are no 
    /// longer needed 
    /// </summary>
    void RemoveTemporaryViewConfigurations();

    void Initialize();
  }
}
