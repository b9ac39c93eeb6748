using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Represents a routing session lookup
  /// </summary>
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Nothing to see here...")]
  public class RoutingSessionLookupControl : EntityLookupControl
  {
    /// <summary>
    /// Static, so every instance shares it. It holds the last non-rolling session selected in any
    /// lookup and is null until one is chosen.
    /// </summary>
    private static DailyRoutingSession _lastSelectedDailySession;
    /// <summary>
    /// Initializes a new instance of the <see cref="RoutingSessionLookupControl"/> class.
    /// </summary>
    public RoutingSessionLookupControl()
    {
      this.PageSize = 40;
      this.EntityType = typeof(DailyRoutingSession);
      this.IsReadOnly = true;
    }

    /// <summary>
    /// Initializes for the type of the entity.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    protected override void InitializeForEntityType<T>()
    {
      if (UserPermissions.HasRollingHorizonRouting)
      {
        // This runs before base initialization so the base never starts from a rolling session.
        // The value is swapped for the remembered daily one, which may be null.
        var dailyEditValue = this.EditValue as DailyRoutingSession;
        if (dailyEditValue != null && dailyEditValue.IsRollingSession)
        {
          EditValue = _lastSelectedDailySession;
        }
      }

      base.InitializeForEntityType<T>();

      if (UserPermissions.HasRollingHorizonRouting)
      {
        var view = this._entityLookupView as EntityLookupView<T>;
        if (view != null && view.ViewModel.ListViewModel != null)
        {
          // Limits the list to sessions whose IsRollingSession is false.
          view.ViewModel.ListViewModel.LocalContextExpression = GetIsNotRollingSessionExpression();
        }

        // This compares references, so a separate instance equal to the context session still gets
        // selected.
        if (this.EditValue is DailyRoutingSession
          && RoutingSessionContext.Current.Session != null 
          && !ReferenceEquals(RoutingSessionContext.Current.Session, this.EditValue))
        {
          var dailyEditValue = this.EditValue as DailyRoutingSession;
          this.SelectedValue = dailyEditValue;
        }
      }
    }

    protected override void OnSelectedValueChanged(object selectedValue)
    {
      var selectedDailyRoutingSession = selectedValue as DailyRoutingSession;
      // Null and rolling selections leave the remembered session unchanged.
      if( selectedDailyRoutingSession!=null && !selectedDailyRoutingSession.IsRollingSession )
      {
        // while this is an odd approach - when we open the lookup we need to get a listing 
        // of days/"rolling" default session or be able to revert to a session we've had selected (type)
        // that the current user can no longer view (rolling horizon disallowed, but "last used" is daily).
        // (if we do not support "Get by..." as a user we'll be in a bad spt
        _lastSelectedDailySession = selectedDailyRoutingSession;
      }
    }

    /// <summary>
    /// Gets expression for IsRolling = false.
    /// </summary>
    /// <returns>An expression</returns>
    private EqualToExpression GetIsNotRollingSessionExpression()
    {
      var expr = new EqualToExpression();
      expr.PropertyName = "IsRollingSession";
      expr.Value = false;
      return expr;
    }
  }
}
