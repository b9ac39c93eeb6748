#region Using Statements

using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using ResourcesProject = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

#endregion


namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DepotOpenCloseDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class DepotOpenCloseDetail : Common.Core.Models.OpenCloseDetail
    {
        public DepotOpenCloseDetail()
            : base()
        {
            this.DailyTimePeriod = new DailyTimePeriod()
            {
                DaysOfWeek = DayOfWeekFlags.All,
            };
        }

        public static Common.Core.Validation.DaysOfWeekValidationRule DaysOfWeekValidator =
            new Common.Core.Validation.DaysOfWeekValidationRule { Required = true, ValidatedProperty = ResourcesProject.DaysOfTheWeekCaption };
    }
}
