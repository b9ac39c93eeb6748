/*
 * Sends each entity action on the selected master entities to a separate action set for the detail
 * type U. For new, edit, replace and clone, it builds placeholder detail objects from every
 * master's detail keys, passes them to the detail actions with InitializeCommands, and then runs
 * the matching detail command. Permission checks look at U, not T. DetailMasterKeyPropertyName
 * must be set before any of these actions run, because its value is used to find the property on U
 * that links a detail back to its master.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions
{
    public class MasterDetailEntityActions<T, U> : AggregateRootEntityActions<T>
        where T : AggregateRootEntity, IMasterEntity, new()
        where U : AggregateRootEntity, new()

    {
        private readonly IAggregateRootEntityActions<U> _detailEntityActions;

        public MasterDetailEntityActions(IUnityContainer container, IUserMessageService userMessageService, 
            IAggregateRootEntityActions<U> detailEntityActions, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _detailEntityActions = detailEntityActions;
        }

        public string DetailMasterKeyPropertyName { get; set; }

        protected override void NewEntitiesExecute(bool? remainOpen)
        {
            // The nullable remainOpen flag is passed through as the detail command's parameter.
            ExecuteEntityActionCommandOnDetails(_detailEntityActions.NewEntitiesCommand, remainOpen);
        }

        protected override bool NewEntitiesCanExecute(bool? remainOpen)
        {
            return UserPermissions.Current.CanSave(typeof(U));
        }

        protected override void EditEntitiesExecute()
        {
            ExecuteEntityActionCommandOnDetails(_detailEntityActions.EditEntitiesCommand);
        }

        protected override void ReplaceEntitiesExecute()
        {
            ExecuteEntityActionCommandOnDetails(_detailEntityActions.ReplaceEntitiesCommand);
        }

        protected override bool ReplaceEntitiesCanExecute()
        {
            // Replace is enabled only when more than one master is selected, the user can save U,
            // and at least one of U's property descriptors allows mass edit.
            if (TargetEntities.Count > 1 && UserPermissions.Current.CanSave(typeof(U)))
            {
                // If the resolved descriptor list is null or is not a
                // List<EntityPropertyDescriptor>, the pattern does not match and the method
                // returns false.
                if (Container.TryResolve<EntityPropertyDescriptorList<U>>() is List<EntityPropertyDescriptor> entityPropertyDescriptorList)
                    foreach (EntityPropertyDescriptor descriptor in entityPropertyDescriptorList)
                        if (descriptor.AllowMassEdit)
                            return true;
            }

            return false;
        }

        protected override void CloneEntitiesExecute()
        {
            ExecuteEntityActionCommandOnDetails(_detailEntityActions.CloneEntitiesCommand);
        }

        protected override bool CloneEntitiesCanExecute()
        {
            // Unlike replace, clone needs only one selected master.
            return UserPermissions.Current.CanSave(typeof(U)) && TargetEntities.Count > 0;
        }

        protected virtual void ExecuteEntityActionCommandOnDetails(System.Windows.Input.ICommand command, object commandParameter = null)
        {
            // Example: masters with keys 10 and 20, holding detail keys {1,2} and {3}, give three
            // U objects with EntityKey 1, 2 and 3, whose master property is set to 10, 10 and 20.
            List<U> detilEntities = new List<U>();
            foreach(T masterEntity in TargetEntities)
            {
                foreach (long detailId in masterEntity.DetailEntityKeys)
                {
                    U u = new U(){ EntityKey = detailId};
                    // Dots are removed from the name before the lookup, so "Master.Key" looks for
                    // a property named MasterKey. That property must exist on U, because
                    // GetProperty returns null when it is not found.
                    typeof(U).GetProperty(DetailMasterKeyPropertyName.Replace(".", "")).SetValue(u, masterEntity.EntityKey);
                    detilEntities.Add(u);
                }
            }
            // The detail actions receive the new list before the command runs, so the command
            // executes after that initialization.
            _detailEntityActions.InitializeCommands(detilEntities);
            command.Execute(commandParameter);
        }

        protected IAggregateRootEntityActions<U> DetaiLEntityActions { get { return _detailEntityActions; } }

    }
}
