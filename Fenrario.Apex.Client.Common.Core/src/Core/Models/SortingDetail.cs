/*
 * Maps a sort direction to its localized caption, "ascending" or "descending".
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Resources;
    #region SortingDetail.OrderType extensions

    public static class SortingDetailOrderTypeExtensions
    {
        public static String ToLocalizedString(this SortingDetail.OrderType self)
        {
            switch(self)
            {
                case SortingDetail.OrderType.Ascending:
                    return ProjectResources.AscendingCaption;
                case SortingDetail.OrderType.Descending:
                    return ProjectResources.DescendingCaption;
                default:
                    // Any other value yields null rather than a caption.
                    return null;     
              }
        }
    }

    #endregion SortingDetail.OrderType Extensions
}
