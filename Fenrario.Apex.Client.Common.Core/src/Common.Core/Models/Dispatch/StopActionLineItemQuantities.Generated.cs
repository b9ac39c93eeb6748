namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

#endregion


    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StopActionLineItemQuantities", Namespace = "http://fenrario.example/apex/DataContracts/")]
   public partial class StopActionLineItemQuantities : DomainEntity
   {
       #region PropertiesFields

       [DataMember]
       public Quantities DamagedQuantities
       {
           get { return DamagedQuantitiesField; }

           set { DamagedQuantitiesField = value; }
       }

       [DataMember]
       public LineItem LineItem
       {
           get { return LineItemField; }

           set { LineItemField = value; }
       }

       [DataMember]
       public long LineItemEntityKey
       {
           get { return LineItemEntityKeyField; }

           set { LineItemEntityKeyField = value; }
       }

       [DataMember]
       public Quantities OverQuantities
       {
           get { return OverQuantitiesField; }

           set { OverQuantitiesField = value; }
       }

       [DataMember]
       public Quantities PlannedQuantities
       {
           get { return PlannedQuantitiesField; }

           set { PlannedQuantitiesField = value; }
       }

       [DataMember]
       public Quantities Quantities
       {
           get { return QuantitiesField; }

           set { QuantitiesField = value; }
       }

       [DataMember]
       public Quantities ShortQuantities
       {
           get { return ShortQuantitiesField; }

           set { ShortQuantitiesField = value; }
       }
       #endregion

       #region MemberFields

       [OptionalField]
       private Quantities DamagedQuantitiesField;

       [OptionalField]
       private LineItem LineItemField;

       [OptionalField]
       private long LineItemEntityKeyField;

       [OptionalField]
       private Quantities OverQuantitiesField;

       [OptionalField]
       private Quantities PlannedQuantitiesField;

       [OptionalField]
       private Quantities QuantitiesField;

       [OptionalField]
       private Quantities ShortQuantitiesField;
       #endregion
   }
}
