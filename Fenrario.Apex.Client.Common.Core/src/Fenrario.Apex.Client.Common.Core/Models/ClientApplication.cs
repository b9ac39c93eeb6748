/*
 * Two fixed application identifiers, kept as static Guid fields, for comparison with
 * ClientApplicationIdentifier.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;

    public partial class ClientApplication
    {
        public static Guid LatitudeGuid = new Guid("EFB44364-5DFC-469B-96A8-5473B56BD91F");	
        public static Guid RouteNavigatorGuid = new Guid("C0C2E4FD-5FCC-4A46-8A85-949F6B9E4A21");		
    }
}
