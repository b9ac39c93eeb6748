using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence
{
    /// <summary>
    /// Persisted settings for the service time updater view. Only members marked DataMember are
    /// serialized.
    /// </summary>
    [DataContract]
   public class ServiceTimeUpdaterViewSettings : SerializableObject
   {
      #region Settings
      /// <summary>
      /// Gets or sets the earliest date to include when data are retrieved.
      /// </summary>
      [DataMember]
      public DateTime? StartDate { get; set; }

      /// <summary>
      /// Gets or sets a value representing the earliest date to include when data are retrieved relative to the current datetime.
      /// </summary>
      /// <remarks>Valid only when StartDate is null, indicating that the date is to be set to its corresponding
      /// relative value when the view is refreshed.</remarks>
      [DataMember]
      public RelativeDateTime RelativeStartDate { get; set; }

      /// <summary>
      /// Gets or sets the maximum allowable variance time used for fixed service times.
      /// </summary>
      [DataMember]
      public TimeSpan? FixedTimeMaxVariance { get; set; }

      /// <summary>
      /// Gets or sets the minimum number of deliveries that must be done in a customer to allow a service time
      /// adjustment.
      /// </summary>
      [DataMember]
      public int MinimumAcceptedDeliveries { get; set; }

      /// <summary>
      /// Gets or sets the minimum percentage value of deliveries that must be done in a customer to allow a service time
      /// adjustment.
      /// </summary>
      [DataMember]
      public double MinimumAcceptedPercentage { get; set; }

      /// <summary>
      /// Gets or sets a value indicating whether a service time will be updated even if it is 
      /// outside the variance limit.
      /// </summary>
      [DataMember]
      public bool UpdateOutsideVariance { get; set; }

      /// <summary>
      /// Gets or sets the maximum allowable variance percentage used for variable service times.
      /// </summary>
      [DataMember]
      public double? VariableTimeMaximumVariancePercentage { get; set; }

      /// <summary>
      /// Gets or sets the value indicating service time type to update.
      /// </summary>
      [DataMember]
      public UpdateServiceTimeParameters.ServiceItemType ServiceItemType { get; set; }
      #endregion

      #region Criteria Settings
      /// <summary>
      /// Gets or sets the EntityKey identifying the job to display.
      /// </summary>
      [DataMember]
      public long? JobEntityKey { get; set; }
      #endregion

      #region Instance Methods
      /// <summary>
      /// Sets the settings defaults.
      /// </summary>
      public override void SetDefaults()
      {
         // StartDate is cleared so that the relative start date is applied when the view
         // refreshes, as the RelativeStartDate remarks require.
         StartDate = null;
         RelativeStartDate = RelativeDateTime.SixMonthsAgo;
         // Members not set here, such as FixedTimeMaxVariance or ServiceItemType, keep whatever
         // value they already had.
         MinimumAcceptedDeliveries = 2;
      }
      #endregion
      #region Data Members
      /// <summary>
      /// The base class is given this version of the persisted layout. Stored settings written
      /// under another version may not match these DataMembers.
      /// </summary>
      protected override int CurrentSchemaVersion
      {
         get
         {
            return 1;
         }
      }
      #endregion Data Members
   }
}
