/*
 * Runs a free-text search across types with a history window, or a typed search limited by a
 * result count, a sort and a filter expression.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ISearchService
    {
        List<CompositeSearchResult> Search(
            string searchString, int historyDays, bool retrieveRelatedEntities);

        /// <summary>
        /// The new() constraint requires a DomainEntity type with a public parameterless
        /// constructor, letting an implementation create T instances.
        /// </summary>
        RetrievalResults SearchByType<T>(string searchString, int maxResults, SortingDetail order, SimpleExpressionBase expression)
            where T : DomainEntity, new();
    }
}
