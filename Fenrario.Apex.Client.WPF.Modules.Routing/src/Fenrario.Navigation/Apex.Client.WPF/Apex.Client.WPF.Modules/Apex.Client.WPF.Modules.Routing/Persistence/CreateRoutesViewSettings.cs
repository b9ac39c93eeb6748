#region using

using System.Collections.Generic;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.RoutingParameters;
using Fenrario.Base.Persistence;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Persistence
{
  /// <summary>
  /// Persistable user settings for the create routes dialog.
  /// </summary>
  [DataContract]
  public class CreateRoutesViewSettings : SerializableObject
  {
    #region Properties

    /// <summary>
    /// Controls whether or not we should explicitly unassign orders with routing locks set.
    /// </summary>
    [DataMember]
    public bool UnassignUnlockedOrders { get; set; }

    /// <summary>
    /// Controls whether or not routes created during routing should explicitly start on the route date.
    /// </summary>
    [DataMember]
    public bool FixOrderToDate { get; set; }

    /// <summary>
    /// Controls whether or not routes should be created only for the current user's orders.
    /// </summary>
    [DataMember]
    public bool ConsiderOnlyMyOrders { get; set; }      

    /// <summary>
    /// Controls whether or not urgent orders should be included during the re-routing.
    /// </summary>
    [DataMember]
    public bool IgnoreOrderUrgency { get; set; }

    /// <summary>
    /// Controls whether or not route building should consider the restrictiveness inherint to orders.
    /// </summary>
    [DataMember]
    public bool IgnoreOrderRestrictiveness { get; set; }

    /// <summary>
    /// List of passes used for re-routing.  May be deallocated when not in use.
    /// </summary>
    [DataMember]
    public List<DailyPass> SelectedPasses { get; set; }

    /// <summary>
    /// This is the only member with a non-default initial value. SetDefaults does not touch it, so
    /// a new object relies on this initializer for true.
    /// </summary>
    [DataMember]
    public bool RouteModifiedOrders { get; set; }  = true;

    /// <summary>
    /// Pass processing scheme that should be used.
    /// </summary>
    [DataMember]
    public PassProcessingType PassProcessingOption { get; set; }

    /// <summary>
    /// Controls seed selection algorithm.
    /// </summary>
    [DataMember]
    public bool PreferSeedByFarthest { get; set; }

    [DataMember]
    public bool StreetNetworkOptimize { get; set; }

    [DataMember]
    public bool StreetNetworkSeedSelection { get; set; }

    /// <summary>
    /// Controls the Ignore Flag
    /// </summary>
    [DataMember]
    public IgnoreFlags IgnoreFlags { get; set; }

    /// <summary>
    /// Entity key that represents which job is processing.
    /// </summary>
    [DataMember]
    public long? JobEntityKey { get; set; }

    /// <summary>
    /// Flag indicating whether to route all unassigned orders.
    /// </summary>
    [DataMember]
    public bool RouteAllUnassignedOrders { get; set; }

    /// <summary>
    /// No initializer and not set in SetDefaults, so this list stays null until assigned.
    /// </summary>
    [DataMember]
    public List<UnassignedOrderGroup> UnassignedOrderGroups {get; set;}

    /// <summary>
    /// Null until assigned, like UnassignedOrderGroups.
    /// </summary>
    [DataMember]
    public List<Order> UnassignedOrders { get; set; }

        #endregion

        /// <summary>
        /// Sets the default values of the object if there is no previously saved block in the settings file
        /// </summary>
        /// <remarks>This method is called when the user settings are retrieved from around Apex.</remarks>
        public override void SetDefaults()
    {
      // Only IgnoreFlags gets a computed default here. The other booleans stay false and the lists
      // stay null.
      IgnoreFlags = RoutingParameters.GetDefaultIgnoreFlags();        
    }

    #region Overrides

    /// <summary>
    /// <see cref="SerializableObject.CurrentSchemaVersion"/>
    /// </summary>
    protected override int CurrentSchemaVersion
    {
      // The saved settings block is tagged with this version. The member set above is what
      // SchemaVersion_1 describes.
      get { return SchemaVersion_1; }
    }

    #endregion
  }
}
