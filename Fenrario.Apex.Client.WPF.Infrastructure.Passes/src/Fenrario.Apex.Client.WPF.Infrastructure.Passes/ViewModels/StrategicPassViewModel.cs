/*
 * Edits a StrategicPass by pairing the pass-level fields handled in PassViewModel with a child
 * StrategicPassAttributesViewModel that holds the common and strategic attribute sets. Populate
 * copies a pass into this view model and the child. PrepareItem writes this view model's state
 * back into the pass. Validate checks the base rules before the child's. Both Populate and
 * PrepareItem give the pass non-null attribute objects before handing them to the child, and both
 * end by clearing HasUnsavedChanges.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
  public class StrategicPassViewModel : PassViewModel<StrategicPass>
  {
    private StrategicPassTemplate _passTemplate;
    private bool _updatePassTemplate;

    public StrategicPassViewModel(IUserMessageService userMessageService, ICustomLogger logger, StrategicPassAttributesViewModel passAttributesViewModel)
        : base(userMessageService, logger)
    {
      this.StrategicPassAttributesViewModel = passAttributesViewModel;
      // The child is registered through AddChild and also kept in the property that Populate,
      // PrepareItem and Validate use.
      AddChild(passAttributesViewModel);
    }

    public StrategicPassAttributesViewModel StrategicPassAttributesViewModel { get; set; }

    public StrategicPassTemplate StrategicPassTemplate
    {
      get
      {
        return _passTemplate;
      }
      set
      {
        if (_passTemplate != value)
        {
          _passTemplate = value;
          OnPropertyChanged("StrategicPassTemplate");
          // StrategicPassTemplateIsNull is derived from this value and has no setter, so its
          // change is raised here too.
          OnPropertyChanged("StrategicPassTemplateIsNull");
        }
      }
    }

    public bool UpdatePassTemplate
    {
      get { return _updatePassTemplate; }
      set
      {
        if (_updatePassTemplate != value)
        {
          _updatePassTemplate = value;
          OnPropertyChanged("UpdatePassTemplate");
        }
      }
    }

    public bool StrategicPassTemplateIsNull
    {
      get { return StrategicPassTemplate == null; }
    }

    public override void Populate(StrategicPass item, EntityEditState editState, Collection<StrategicPass> existingEntities)
    {
      base.Populate(item, editState, existingEntities);
      // The as cast gives null when the pass has no template or one of another type, and
      // StrategicPassTemplateIsNull then reports true.
      StrategicPassTemplate = item.PassTemplate as StrategicPassTemplate;

      // Empty attribute objects are created on the pass itself, so the child is never handed null
      // and its edits land in objects the pass keeps.
      if (item.CommonAttributes == null)
      {
        item.CommonAttributes = new PassAttributes();
      }
      if (item.StrategicAttributes == null)
      {
        item.StrategicAttributes = new StrategicPassAttributes();
      }

      StrategicPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);

      // Cleared after everything is loaded, so a freshly opened pass starts with no pending
      // changes.
      HasUnsavedChanges = false;
    }

    public override void PrepareItem(ref StrategicPass item)
    {
      base.PrepareItem(ref item);
      // The template is written back as it stands, including null.
      item.PassTemplate = StrategicPassTemplate;
      item.UpdatePassTemplate = UpdatePassTemplate;

      if (item.CommonAttributes == null)
      {
        item.CommonAttributes = new PassAttributes();
      }
      if (item.StrategicAttributes == null)
      {
        item.StrategicAttributes = new StrategicPassAttributes();
      }

      // The child writes its edited values into the pass's attribute objects, which the checks
      // above guarantee exist.
      StrategicPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);

      // Get the current set of break templates from the EditPassView and set them on the underlying model.
      item.CommonAttributes.BreakTemplates = StrategicPassAttributesViewModel.BreakTemplateDetailListViewModel.Items.Select(
          b => b.ToPassBreakTemplate()).ToArray();

      HasUnsavedChanges = false;
    }

    public override ValidationResult Validate()
    {
      var baseResult = base.Validate();

      // A base failure is returned at once and the attribute child is not validated; otherwise the
      // child's result decides.
      if (!baseResult.IsValid)
      {
        return baseResult;
      }

      var result = StrategicPassAttributesViewModel.Validate();
      return result.IsValid ? result : result;
    }
  }
}
