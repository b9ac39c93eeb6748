/*
 * Lists the levels of a service pattern and opens the detail editor for new ones. It keeps every
 * level tagged with the list's PatternType. PatternType must be set before either entry point
 * runs. Populate copies it onto each supplied level before handing them to the base, and the
 * new-item command copies it onto the single fresh level it creates.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternLevelDetailListViewModel : EntityDetailListViewModel<ServicePatternLevel>
    {
        #region construction and initialization

        public ServicePatternLevelDetailListViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            NewItemCommand = new DelegateCommandEx<bool?>(NewItemExecute, NewItemCanExecute, customLogger);
        }

        #endregion

        #region properties / commands

        public ServicePatternType PatternType { get; set; }

        #endregion

        #region methods

        /// <summary>
        /// The tagging happens before the base class sees the items, so the base works with levels
        /// that already carry this list's type.
        /// </summary>
        public override void Populate(IEnumerable<ServicePatternLevel> items, EntityEditState editState = EntityEditState.Rebuilt)
        {
            foreach (var item in items)
            {
                item.PatternType = this.PatternType;
            }

            base.Populate(items, editState);
        }

        protected override void NewItemExecute(bool? remainOpen)
        {
            // Null or true opens the editor in continuous mode; only an explicit false gives
            // standard mode.
            var editorMode = !remainOpen.HasValue ? EntityEditorMode.Continuous : remainOpen.Value ? EntityEditorMode.Continuous : EntityEditorMode.Standard;
            // The editor receives a one-element collection whose only level already has this
            // list's pattern type.
            var newEntities = new ObservableCollection<ServicePatternLevel> { new ServicePatternLevel { PatternType = this.PatternType } };
            InvokeEntityDetailEditor(newEntities, null, editorMode);
        }

        #endregion
    }
}
