/*
 * Edits a CreateTerritoriesPass by delegating attribute loading and writing to a child
 * CreateTerritoriesPassAttributesViewModel, as the template editor does. It also tracks the pass's
 * template and an update-template flag. Populate reads the template and the attributes from the
 * entity, and PrepareItem writes them back along with the break templates. Validate checks the
 * base view model before the child. A command resolves a primary criteria calculator view from the
 * Unity container and adds it through RegionTool.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// A <see cref="IEditableViewModel" /> to edit a <see cref="CreateTerritoriesPass" />
    /// </summary>
    public class CreateTerritoriesPassViewModel : PassViewModel<CreateTerritoriesPass>
    {
        private CreateTerritoriesPassTemplate _passTemplate;
        private bool _updatePassTemplate;
        /// <summary>
        /// Kept only so the calculator command can resolve its view when it runs.
        /// </summary>
        private IUnityContainer _container;

        #region Constructors
        public CreateTerritoriesPassViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger, CreateTerritoriesPassAttributesViewModel passAttributesViewModel) : base(userMessageService, logger)
        {
            _container = container;
            CreateTerritoriesPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
            // The can-execute handler always returns true, so the command is enabled wherever it
            // is bound.
            CalculatedTerritoryValuesCommand = new DelegateCommandEx(CalculatedTerritoryValuesExecute, CanCalcualtedTerritoryExecute, _logger, false);

        }
        #endregion
        /// <summary>
        /// Gets or sets the view model to hold the pass attributes
        /// </summary>
        public CreateTerritoriesPassAttributesViewModel CreateTerritoriesPassAttributesViewModel
        { 
            get; 
            set;
        }
        /// <summary>
        /// Gets or sets the <see cref="CreateTerritoriesPassTemplate"/>.
        /// </summary>
        public CreateTerritoriesPassTemplate CreateTerritoriesPassTemplate { get { return _passTemplate; } set { if (_passTemplate != value) { _passTemplate = value; OnPropertyChanged("CreateTerritoriesPassTemplate"); OnPropertyChanged("CreateTerritoriesPassTemplateIsNull"); } } }
        /// <summary>
        /// Gets or sets a flag indicating that the <see cref="PassTemplate" /> needs to be updated
        /// </summary>
        public bool UpdatePassTemplate { get { return _updatePassTemplate; } set { if (_updatePassTemplate != value) { _updatePassTemplate = value; OnPropertyChanged("UpdatePassTemplate"); } } }

        /// <summary>
        /// Gets if the template is null
        /// </summary>
        public bool CreateTerritoriesPassTemplateIsNull { get { return CreateTerritoriesPassTemplate == null; } }
        #region Methods
        public override void Populate(CreateTerritoriesPass item, EntityEditState editState, Collection<CreateTerritoriesPass> existingEntities)
        {
            base.Populate(item, editState, existingEntities);
            // The as cast yields null when the pass has no template or has a template of another
            // type. The setter then also raises CreateTerritoriesPassTemplateIsNull, which is
            // derived from this value.
            CreateTerritoriesPassTemplate = item.PassTemplate as CreateTerritoriesPassTemplate;

            // Missing attribute objects are created on the entity before the child loads them, so
            // the child never receives null.
            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            CreateTerritoriesPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);

            // Cleared after the child has loaded, so a freshly loaded pass shows no unsaved
            // changes.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CreateTerritoriesPass item)
        {
            base.PrepareItem(ref item);
            // The template reference and the UpdatePassTemplate flag are written back from this
            // view model's properties before the attributes.
            item.PassTemplate = CreateTerritoriesPassTemplate;
            item.UpdatePassTemplate = UpdatePassTemplate;

            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            // The null guards repeat here because PrepareItem may receive an entity whose
            // attribute objects were never created.
            CreateTerritoriesPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);
            // Unlike the template editor, break templates here are converted with
            // ToPassBreakTemplate. They replace the entity's array on every prepare.
            item.CommonAttributes.BreakTemplates = CreateTerritoriesPassAttributesViewModel.BreakTemplateDetailListViewModel.Items.Select(b => b.ToPassBreakTemplate()).ToArray();
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Stops at the first invalid result, checking the base rules first and then the attributes
        /// child. When both pass, the child's result is returned.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = base.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            result = CreateTerritoriesPassAttributesViewModel.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            return result;
        }
        #endregion

        private bool CanCalcualtedTerritoryExecute(object o)
        {
            return true;
        }

        private void CalculatedTerritoryValuesExecute(object o)
        {
            // Resolves the calculator view from the container on each execution and adds it
            // through RegionTool; the command argument is ignored.
            RegionTool.AddView(_container.Resolve<IPrimaryCriteriaCalculatorView>());
        }

        /// <summary>
        /// Backing field for the command. Its private setter is used only by the constructor.
        /// </summary>
        private ICommand _calculatedTerritoryValues;
        public ICommand CalculatedTerritoryValuesCommand { get { return _calculatedTerritoryValues; } private set { _calculatedTerritoryValues = value; } }
    }
}
