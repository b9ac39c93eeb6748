/*
 * Lookup control for DailyRoutingSession entities that lists only sessions whose IsRollingSession
 * is true. OnSelectedValueChanged stores each rolling session picked in a static field shared by
 * all instances. InitializeForEntityType uses that field to replace a non-rolling edit value
 * before base initialization runs. Once the base has built the lookup view, the list view model
 * gets an IsRollingSession filter and flag, and the selection is re-applied when the edit value
 * differs from the current routing session context.
 */
using DevExpress.Xpf.Grid.LookUp;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Implements a routing session lookup control
    /// </summary>
    public class RollingSessionLookupControl : EntityLookupControl
    {
        #region Member Variables
        /// <summary>
        /// Static, so the remembered session carries over between controls; it stays null until a
        /// rolling session is first selected.
        /// </summary>
        private static DailyRoutingSession _lastSelectedRollingSession;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RollingSessionLookupControl"/> class
        /// </summary>
        public RollingSessionLookupControl()
        {
            PageSize = 40;
            EntityType = typeof(DailyRoutingSession);
            IsReadOnly = true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handles settings on the standard lookup control
        /// </summary>
        protected override void InitializeForEntityType<T>()
        {
            // Example: with the permission and a non-rolling EditValue, EditValue becomes the last
            // rolling session picked, or null if none has been picked yet.
            if (UserPermissions.HasRollingHorizonRouting 
                && EditValue is DailyRoutingSession session 
                && !session.IsRollingSession)
            {
                EditValue = _lastSelectedRollingSession;
            }

            // Runs after the swap so base initialization sees the replaced edit value.
            base.InitializeForEntityType<T>();

            if (_entityLookupView is EntityLookupView<T> entityLookupView
                && entityLookupView.ViewModel.ListViewModel != null)
            {
                if (entityLookupView.ViewModel is RollingSessionLookupViewModel viewModel)
                {
                    viewModel.Control = this;
                }

                var listViewModel = entityLookupView.ViewModel.ListViewModel;

                listViewModel.LocalContextExpression = GetIsRollingSessionExpression();
                RoutingSessionLookupHelper.SetIsRollingSessionProperty(listViewModel, true);
            }

            if (EditValue is DailyRoutingSession editSession
                && Core.Models.RoutingSessionContext.Current.Session != null
                && Core.Models.RoutingSessionContext.Current.Session != EditValue)
            {
                var dropDownTableViewSelected = editSession;
                // Clearing first when the value is already the same makes the following assignment
                // register as a change.
                if (SelectedValue == dropDownTableViewSelected)
                {
                    SelectedValue = null;
                }
                SelectedValue = dropDownTableViewSelected;
            }
        }

        /// <summary>
        /// Occurs when selected item property changed
        /// </summary>
        /// <param name="selectedValue">Selected value</param>
        protected override void OnSelectedValueChanged(object selectedValue)
        {
            // Non-rolling selections leave the remembered session untouched.
            if (selectedValue is DailyRoutingSession session 
                && session.IsRollingSession)
            {
                _lastSelectedRollingSession = session;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the filter that keeps only rows whose IsRollingSession property equals true.
        /// </summary>
        private EqualToExpression GetIsRollingSessionExpression()
        {
            return new EqualToExpression
            {
                PropertyName = "IsRollingSession",
                Value = true
            };
        }
        #endregion
    }
}
