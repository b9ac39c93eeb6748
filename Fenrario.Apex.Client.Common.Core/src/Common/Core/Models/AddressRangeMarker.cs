/*
 * Names the four ends of an address range: left or right side, start or end.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public enum AddressRangeMarker
    {
		LeftStartAddress,
		RightStartAddress,
		LeftEndAddress,
		RightEndAddress,
    }
}
