namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  using System;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Dynamic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Input;

  /// <summary>
  /// The CheckboxTreeItemViewModel interface defines the properties of an CheckboxTreeItemViewModel.
  /// </summary>
  public interface ICheckboxTreeItemViewModel : INotifyPropertyChanged
  {
    #region Public Interface Properties

    /// <summary>
    /// Gets or sets the item key.
    /// </summary>
    object Key { get; set; }

    /// <summary>
    /// Gets or sets the item's title.
    /// </summary>
    string Title { get; set; }

    /// <summary>
    /// Gets or sets the item value.  If different from key, this is generally
    /// the object to which the key relates.
    /// </summary>
    object Value { get; set; }

    /// <summary>
    /// Gets or sets the value indicating whether item is checked.
    /// </summary>
    Nullable<bool> IsChecked { get; set; }

    /// <summary>
    /// Gets or sets the value indicating that this item is enabled for data entry.
    /// </summary>
    bool IsEnabled { get; set; }

    /// <summary>
    /// Gets or sets the font weight.
    /// </summary>
    FontWeight FontWeight { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to manage checked/disabled
    /// state of check boxes of children of this item.  If set, then checking
    /// will cascade up the hierarcy.  In other words if this node has children
    /// which are checked them this node will be indeterminate state.  If all
    /// children are checked, then this node will be in checked state.  When this
    /// flag is set, it overrides the SetCheckStateFromChildren flag.  If both
    /// flags are set then the control always defaults to cascading the automatic
    /// check state along with disabling of all children hereditarily.
    /// </summary>
    bool AutoManageChildSelection { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to check and diable all hereditary
    /// children.  This is useful when the parent node should not be modified.
    /// If AutoManageChildSelection is also set to true, then this property is ignored
    /// and the control defaults to the cascading check process that takes the states
    /// of all children and sets the parent node's check state based on the determinate,
    /// indeterminate, or unchecked state.
    /// </summary>
    bool CheckAndDisableChildren { get; set; }

    /// <summary>
    /// Gets or sets the tree item parent node.
    /// </summary>
    ICheckboxTreeItemViewModel ParentNode { get; set; }

    /// <summary>
    /// Gets or sets the items that are grand children of the CheckBoxTreeItemViewModel.
    /// </summary>
    ObservableCollection<ICheckboxTreeItemViewModel> Items { get; set; }
    #endregion Public Interface Properties

    #region Public Interface Methods
    /// <summary>
    /// This recurses all child objects, determine if any children are checked, and sets
    /// the top level object's check to reflect this state.  In other words if this node
    /// has children which are checked them this node will be indeterminate state.  If all
    /// children are checked, then this node will be in checked state.  This is informational
    /// in nature, because there is no logic that determines if children are automatically
    /// unchecked or the opposite (top nodes get checked when all children are checked).  The
    /// expectation is that this utility method would be used when necessary to describe
    /// the state of children.  For example a node would already be highlighted as having children
    /// as determinate.  This would highlight nodes that are within a hierarchy context
    /// and is useful when presenting selectable trees where high level nodes are selectable and
    /// lower level selections are reflected above.
    /// </summary>
    void SetCheckStateFromChildren();

    /// <summary>
    /// This traverses the entire grand children layout and returns an observable
    /// collection with items that are selected.
    /// </summary>
    /// <returns>ObservableCollection of CheckboxTreeItemViewModels where IsChecked is true.</returns>
    ObservableCollection<ICheckboxTreeItemViewModel> GetCheckedNodes();
    #endregion Public Interface Methods
  }
}
