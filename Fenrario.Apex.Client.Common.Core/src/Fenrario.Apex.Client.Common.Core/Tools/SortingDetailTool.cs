/*
 * Expands sort entries into server-side property names, keeping input order and only the first
 * occurrence of each name. An entry with describer properties becomes one entry per
 * ServerQualifiedName, each with that entry's direction; an entry without them is kept as it is.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    public static class SortingDetailTool
    {
        public static List<SortingDetail> ConvertToServerSortingDetails(IEnumerable<SortingDetail> sortingDetailsToConvert)
        {
            var addedPropertyNames = new HashSet<string>();

            var serverSortingDetails = new List<SortingDetail>();
            foreach (var sortingDetail in sortingDetailsToConvert)
            {
                if (sortingDetail.DescriberProperties != null)
                {
                    serverSortingDetails.AddRange(
                        sortingDetail.DescriberProperties.Where(
                            describer =>
                            {
                                // HashSet.Add returns false for a name already seen, so a later
                                // duplicate is dropped whatever its direction; AddRange enumerates
                                // the query at once, so the names are recorded before the next
                                // entry is checked.
                                return addedPropertyNames.Add(describer.ServerQualifiedName);
                            }).
                            Select(describer => new SortingDetail()
                            {
                                Property = describer.ServerQualifiedName,
                                Direction = sortingDetail.Direction
                            }));
                }
                else if (addedPropertyNames.Add(sortingDetail.Property))
                {
                    serverSortingDetails.Add(sortingDetail);
                }
            }
            return serverSortingDetails;
        }
    }
}
