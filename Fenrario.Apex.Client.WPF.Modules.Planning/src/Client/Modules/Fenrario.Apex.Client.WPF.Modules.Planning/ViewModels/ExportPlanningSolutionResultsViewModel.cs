/*
 * Builds the list of rows shown in a dialog after a planning solution is exported. Populate first
 * turns per-property server results into messages chosen by error type, then appends
 * post-processing error strings as message-only rows. It assigns the finished list to ResultItems
 * in one step, so bindings see a single change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ExportPlanningSolutionResultsViewModel : BaseDialogViewModel
    {
        private IList<ResultItem> _resultItems;
        public ICommand CloseCommand { get; set; }

        public IList<ResultItem> ResultItems
        {
            get { return _resultItems; }
            set
            {
                if (_resultItems != value)
                {
                    _resultItems = value;
                    OnPropertyChanged("ResultItems");
                }
            }
        }

        public ExportPlanningSolutionResultsViewModel()
        {
            TitleInfo.Title = ExportPlanningSolutionView.ResultTitle;
            CloseCommand = new DelegateCommandEx<object>(CloseExecute, CloseCanExecute, true);
        }

        /// <summary>
        /// Server rows always come before post-processing rows. A null postProcessingErrors adds
        /// nothing.
        /// </summary>
        public void Populate(IEnumerable<ExportPlanningSolutionPropertyResult> results, List<string> postProcessingErrors = null)
        {
            var resultItems = new List<ResultItem>();

            ProcessServerErrors(results, resultItems);
            ProcessPostProcessorErrors(postProcessingErrors, resultItems);

            ResultItems = resultItems;
        }

        #region Support Methods

        private static void ProcessServerErrors(IEnumerable<ExportPlanningSolutionPropertyResult> results, List<ResultItem> resultItems)
        {
            // A result is skipped when its ErrorType_Type string does not parse to the enum.
            // Enum.TryParse also accepts numeric text, so "42" parses even if no such member
            // exists and falls through to the unknown-error message.
            foreach (var result in results)
            {
                ExportPlanningSolutionPropertyResult.ErrorType errorType;
                if (Enum.TryParse(result.ErrorType_Type, out errorType))
                {
                    var resultItem = new ResultItem
                    {
                        Property = result.PropertyName
                    };

                    switch (errorType)
                    {
                        case ExportPlanningSolutionPropertyResult.ErrorType.InvalidLayout:
                            resultItem.Message = ExportPlanningSolutionView.InvalidLayoutMessage;
                            break;
                        case ExportPlanningSolutionPropertyResult.ErrorType.InvalidMaskDefaultWasUsed:
                            resultItem.Message = ExportPlanningSolutionView.InvalidMaskMessage;
                            break;
                        case ExportPlanningSolutionPropertyResult.ErrorType.ValueWasTruncated:
                            resultItem.Message = ExportPlanningSolutionView.ValueWasTruncatedMessage;
                            break;
                        default:
                            resultItem.Message = ExportPlanningSolutionView.UnknownErrorMessage;
                            break;
                    }

                    resultItems.Add(resultItem);
                }
            }
        }

        /// <summary>
        /// These rows carry only a Message; their Property stays null.
        /// </summary>
        private static void ProcessPostProcessorErrors(IEnumerable<string> results, ICollection<ResultItem> resultItems)
        {
            if (results == null)
            {
                return;
            }

            foreach (var result in results)
            {
                resultItems.Add(new ResultItem
                {
                    Message = result
                });
            }            
        }

        /// <summary>
        /// Always true, so the close command is never disabled.
        /// </summary>
        private bool CloseCanExecute(object view)
        {
            return true;
        }

        private void CloseExecute(object view)
        {
        }

        #endregion Support Methods

        /// <summary>
        /// One dialog row: the exported property the message concerns, plus the text to show.
        /// </summary>
        public class ResultItem
        {
            public string Property { get; set; }

            public string Message { get; set; }
        }
    }
}
