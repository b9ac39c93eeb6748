/*
 * Names four date windows: latest, and the last week, month and year.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public enum DateRange
    {
        Latest,
        LastSevenDays,
        LastOneMonth,
        LastOneYear
    }
}
