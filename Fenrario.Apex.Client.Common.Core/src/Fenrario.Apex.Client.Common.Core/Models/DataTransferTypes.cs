/*
 * Gives BusinessUnit.DataFeedMessageContentType values a localized caption and a string-keyed
 * dictionary of values, both built the same way as the calculation-method helpers.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
  using System.Collections.Generic;

  using Fenrario.Apex.Client.Common.Core.Tools;

    public static class BusinessUnitDataFeedMessageContentTypeExtensions
    {
        /// <summary>
        /// Only TextPlain and ApplicationJson have captions. Any other value, including an integer
        /// cast to the enum, falls through to UnknownCaption.
        /// </summary>
        public static string ToLocalizedString(this BusinessUnit.DataFeedMessageContentType self)
        {
            switch (self)
            {
                case BusinessUnit.DataFeedMessageContentType.TextPlain:
                    {
                        return Resources.ProjectResources.DataFeedTextPlainMessageContentType;
                    }

                case BusinessUnit.DataFeedMessageContentType.ApplicationJson:
                    {
                        return Resources.ProjectResources.DataFeedApplicationJsonMessageContentType;
                    }
                default:
                    {
                        return Resources.ProjectResources.UnknownCaption;
                    }
            }
        }

        /// <summary>
        /// Each read calls EnumeratorTool with false for all three flags, unlike the
        /// calculation-method collection, which passes true as its first flag.
        /// </summary>
        public static Dictionary<string, BusinessUnit.DataFeedMessageContentType> DataFeedMessageContentTypeCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<BusinessUnit.DataFeedMessageContentType>(false, false, false);
            }
        }  
    }
}
