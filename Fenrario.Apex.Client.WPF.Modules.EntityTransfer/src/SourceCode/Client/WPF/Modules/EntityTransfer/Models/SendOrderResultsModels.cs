/*
 * Turns send-order outcomes into displayable, severity-sorted results. Each SendOrdersResult takes
 * a ResultType and derives its Level and its Message in the constructor. For the message it picks
 * a format string from the resources and fills it with either the caller's arguments or a fixed
 * resource text. SendOrdersResultCollection accepts raw property results, job details, built
 * results or lists of them, converting where needed. It appends every result to All and to the one
 * list that matches its level. Property results and job details only become entries when their
 * error type is one of four recognized kinds.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Models
{
    public class SendOrdersResult
    {
        public enum ResultLevel
        {
            Info,
            Warning,
            Error
        }

        public enum ResultType
        {
            FileCreated,
            ValueWasTruncated,
            InvalidMaskDefaultWasUsed,
            OrderHasDeliveryAndPickupQuantities,
            UnexpectedError,
            FileWriteErrorMessage,
            PostProcessorNotFound,
            PostProcessorExecuting,
            PostProcessorInvalidCharacters,
            NoPermission,
            InvalidLayout,
        }

        /// <summary>
        /// Passes a single argument through unchanged. It is used by the result types whose whole
        /// message is one fixed resource text.
        /// </summary>
        private static readonly string _defaultFormat = "{0}";
        private ResultType _resultType;

        /// <summary>
        /// For types that supply their own text (FileCreated, UnexpectedError, the two
        /// post-processor text errors, NoPermission), the args are ignored.
        /// </summary>
        public SendOrdersResult(ResultType resultType, params object[] args)
        {
            _resultType = resultType;
            SetResultLevel();
            SetMessage(args);
        }

        /// <summary>
        /// Gets the result message.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the result level.
        /// </summary>
        public ResultLevel Level { get; private set; }

        /// <summary>
        /// FileCreated is the only Info type, and ValueWasTruncated and
        /// OrderHasDeliveryAndPickupQuantities are the only Warnings. Every other type falls
        /// through to Error, including InvalidMaskDefaultWasUsed and InvalidLayout.
        /// </summary>
        private void SetResultLevel()
        {
            if (_resultType == ResultType.FileCreated)
            {
                Level = ResultLevel.Info;
                return;
            }

            if (_resultType == ResultType.ValueWasTruncated || _resultType == ResultType.OrderHasDeliveryAndPickupQuantities)
            {
                Level = ResultLevel.Warning;
                return;
            }

            Level = ResultLevel.Error;
        }


        /// <summary>
        /// Every declared ResultType has a case here. Message is left null only when args ends up
        /// null. That happens for a value outside the cases, or when a pass-through type was given
        /// a null array rather than an empty one.
        /// </summary>
        private void SetMessage(object[] arguments)
        {
            var targetMessageFormat = _defaultFormat;
            object[] args = null;

            switch (_resultType)
            {
                case ResultType.FileCreated:
                    args = new object[] {ProjectResources.SendOrdersCompleteCaption};
                    targetMessageFormat = _defaultFormat;
                    break;
                case ResultType.ValueWasTruncated:
                    // The caller's arguments fill the format's placeholders by position. From the
                    // collection's Add overloads this is the property name, then the length.
                    args = arguments;
                    targetMessageFormat = CoreResources.ValueWasTruncatedFormat;
                    break;
                case ResultType.InvalidMaskDefaultWasUsed:
                    args = arguments;
                    targetMessageFormat = CoreResources.InvalidMaskDefaultWasUsedFormat;
                    break;
                case ResultType.InvalidLayout:
                    args = arguments;
                    targetMessageFormat = CoreResources.InvalidLayoutFormat;
                    break;
                case ResultType.OrderHasDeliveryAndPickupQuantities:
                    args = arguments;
                    targetMessageFormat = CoreResources.OrderHasDeliveryAndPickupQuantitiesFormat;
                    break;
                case ResultType.UnexpectedError:
                    args = new object[] { ProjectResources.SendOrdersUnexpectedErrorMessage };
                    targetMessageFormat = _defaultFormat;
                    break;
                case ResultType.FileWriteErrorMessage:
                    args = arguments;
                    targetMessageFormat = ProjectResources.SendOrdersFileWriteErrorMessageFormat;
                    break;
                case ResultType.PostProcessorNotFound:
                    args = arguments;
                    targetMessageFormat = ProjectResources.SendOrdersPostProcessorNotFoundErrorFormat;
                    break;
                case ResultType.PostProcessorExecuting:
                    args = new object[] {ProjectResources.PostprocessorExecutingErrorMessage};
                    targetMessageFormat = _defaultFormat;
                    break;
                case ResultType.PostProcessorInvalidCharacters:
                    args = new object[] { ProjectResources.PostProcessorInvalidCharactersErrorMessage };
                    targetMessageFormat = _defaultFormat;
                    break;
                case ResultType.NoPermission:
                    args = new object[] {CoreResources.NoPermissionError};
                    targetMessageFormat = _defaultFormat;
                    break;
            }

            // Skips formatting when no argument array was chosen, since string.Format rejects a
            // null argument array.
            if (args != null)
            {
                // string.Format throws FormatException if the format names a placeholder index
                // beyond the supplied arguments. For example, InvalidLayout from the collection
                // supplies three values: the name, the start offset and the length.
                Message = string.Format(targetMessageFormat, args);
            }
        }
    }

    /// <summary>
    /// Holds a collection of <see cref="SendOrdersResult"/>, separated by level.
    /// </summary>
    public class SendOrdersResultCollection
    {
        #region ctor

        /// <summary>
        /// All four lists start empty, so the properties never return null. Their setters are
        /// private, so only the lists' contents change, through the Add overloads.
        /// </summary>
        public SendOrdersResultCollection()
        {
            Info = new List<SendOrdersResult>();
            Warnings = new List<SendOrdersResult>();
            Errors = new List<SendOrdersResult>();
            All = new List<SendOrdersResult>();
        }

        #endregion

        #region Properties

        public List<SendOrdersResult> Info { get; private set; }
        public List<SendOrdersResult> Warnings { get; private set; }
        public List<SendOrdersResult> Errors { get; private set; }
        /// <summary>
        /// Holds every added result in insertion order, across all levels.
        /// </summary>
        public List<SendOrdersResult> All { get; private set; }

        #endregion

        #region Add Overloads

        /// <summary>
        /// Forwards each element to the single-item overload in array order. A null array throws
        /// when enumerated.
        /// </summary>
        public void Add(SendOrdersPropertyResult[] results)
        {
            foreach (var result in results)
            {
                Add(result);
            }
        }

        public void Add(SendOrdersJobDetail[] results)
        {
            foreach (var result in results)
            {
                Add(result);
            }
        }

        /// <summary>
        /// Maps each recognized error type to a ResultType plus the property values its format
        /// expects. For example, ValueWasTruncated becomes the property name and length, and
        /// InvalidLayout becomes the name, start offset and length. A type outside these four adds
        /// nothing to any list, not even All.
        /// </summary>
        public void Add(SendOrdersPropertyResult result)
        {
            if (result.Type == SendOrdersPropertyResult.ErrorType.InvalidMaskDefaultWasUsed)
            {
                Add(SendOrdersResult.ResultType.InvalidMaskDefaultWasUsed, result.Property.Name, result.Property.Mask);
            }
            else if (result.Type == SendOrdersPropertyResult.ErrorType.ValueWasTruncated)
            {
                Add(SendOrdersResult.ResultType.ValueWasTruncated, result.Property.Name, result.Property.Length);
            }
            else if (result.Type == SendOrdersPropertyResult.ErrorType.OrderHasDeliveryAndPickupQuantities)
            {
                Add(SendOrdersResult.ResultType.OrderHasDeliveryAndPickupQuantities, result.Property.Name);
            }
            else if (result.Type == SendOrdersPropertyResult.ErrorType.InvalidLayout)
            {
                Add(SendOrdersResult.ResultType.InvalidLayout, result.Property.Name, result.Property.StartOffSet, result.Property.Length);
            }
        }

        /// <summary>
        /// Uses the same mapping as the property-result overload, applied to job details and their
        /// own ErrorType.
        /// </summary>
        public void Add(SendOrdersJobDetail result)
        {
            if (result.Type == SendOrdersJobDetail.ErrorType.InvalidMaskDefaultWasUsed)
            {
                Add(SendOrdersResult.ResultType.InvalidMaskDefaultWasUsed, result.Property.Name, result.Property.Mask);
            }
            else if (result.Type == SendOrdersJobDetail.ErrorType.ValueWasTruncated)
            {
                Add(SendOrdersResult.ResultType.ValueWasTruncated, result.Property.Name, result.Property.Length);
            }
            else if (result.Type == SendOrdersJobDetail.ErrorType.OrderHasDeliveryAndPickupQuantities)
            {
                Add(SendOrdersResult.ResultType.OrderHasDeliveryAndPickupQuantities, result.Property.Name);
            }
            else if (result.Type == SendOrdersJobDetail.ErrorType.InvalidLayout)
            {
                Add(SendOrdersResult.ResultType.InvalidLayout, result.Property.Name, result.Property.StartOffSet, result.Property.Length);
            }
        }

        /// <summary>
        /// Builds the result first so that its Level, fixed from resultType, decides the list. A
        /// result that is Info, Warning or Error lands in exactly one level list. Every result also
        /// lands in All.
        /// </summary>
        public void Add(SendOrdersResult.ResultType resultType, params object[] arguments)
        {
            var result = new SendOrdersResult(resultType, arguments);
            if (result.Level == SendOrdersResult.ResultLevel.Info)
            {
                Info.Add(result);
            }
            else if (result.Level == SendOrdersResult.ResultLevel.Warning)
            {
                Warnings.Add(result);
            }
            else if (result.Level == SendOrdersResult.ResultLevel.Error)
            {
                Errors.Add(result);
            }
            All.Add(result);
        }

        /// <summary>
        /// Files an already built result the same way, by its Level. The same instance is shared by
        /// the level list and All.
        /// </summary>
        public void Add(SendOrdersResult result)
        {
            if (result.Level == SendOrdersResult.ResultLevel.Info)
            {
                Info.Add(result);
            }
            else if (result.Level == SendOrdersResult.ResultLevel.Warning)
            {
                Warnings.Add(result);
            }
            else if (result.Level == SendOrdersResult.ResultLevel.Error)
            {
                Errors.Add(result);
            }
            All.Add(result);
        }

        /// <summary>
        /// Files each item by level inside the loop, then appends the whole list to All in one
        /// step, keeping the input order. A null list throws before anything is added.
        /// </summary>
        public void Add(List<SendOrdersResult> results)
        {
            foreach (var result in results)
            {
                if (result.Level == SendOrdersResult.ResultLevel.Info)
                {
                    Info.Add(result);
                }
                else if (result.Level == SendOrdersResult.ResultLevel.Warning)
                {
                    Warnings.Add(result);
                }
                else if (result.Level == SendOrdersResult.ResultLevel.Error)
                {
                    Errors.Add(result);
                }
            }
            All.AddRange(results);
        }

        #endregion
    }
}
