/*
 * Grids always show the hazmat column; the SystemInfo passed in is never read.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class SystemInfoExtensions
    {
      public static bool DisplayHazmatColumnInGrids(this SystemInfo self)
      {
          return true;
      }
    }
}
