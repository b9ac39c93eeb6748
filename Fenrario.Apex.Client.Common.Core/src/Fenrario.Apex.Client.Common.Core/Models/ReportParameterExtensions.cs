/*
 * Adds a report parameter to an array, matching on Name. It either updates an existing entry in
 * place or returns a new array one element longer.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Tools;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ReportParameterExtensions
    {
        public static ReportParameter[] Append(this ReportParameter[] array, ReportParameter item)
        {
            if (array == null)
            {
                return new ReportParameter[] { item };
            }
            // For [A, B], appending B with Value 5 sets the existing B's Value and returns the
            // same array. Appending C returns a new three-element array and leaves the input
            // unchanged. Only the first B found is updated.
            if (Array.Exists(array, element => element.Name == item.Name))
            {
                foreach (var reportParameter in array)
                {
                    if (reportParameter.Name == item.Name)
                    {
                        reportParameter.Value = item.Value;
                        break;
                    }
                }
                return array;
            }
            var newArray = new ReportParameter[array.Length + 1];
            array.CopyTo(newArray, 0);
            newArray[array.Length] = item;
            return newArray;
        }
    }
}
