/*
 * Runs report groups on the server and turns finished jobs into printed PDF files on the local
 * machine. RunReportGroup starts a job through the query service, passes its key to the
 * JobPollingService base class for status polling, and records the key in _executingJobs. When an
 * EntitiesUpdatedEvent reports one of those jobs as Completed, the handler drops the key and
 * deletes older folders of the same report group. It then writes each successful report's PDF,
 * plus an _order.txt listing, into a per-job folder under application data, and prints the listed
 * files. Completion of jobs this instance did not start is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.Common.Core;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ReportGroupService : JobPollingService<ReportGroupJobInfo>
    {
        #region Private Members

        private IQueryService _queryService;
        private ICustomLogger _logger;
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private IEntityDataService<ReportGroupJobInfo> _jobDataService;
        private IEntityDataService<ReportGroup> _reportGroupEntityDataService;
        private const string _reportGroupsFolderName = "ReportGroups";
        /// <summary>
        /// Keys of jobs started here and not yet seen completed; only these trigger saving and
        /// printing.
        /// </summary>
        private List<long> _executingJobs;

        #endregion Private Members

        #region Constructors and Destructor

        public ReportGroupService(IQueryService queryService,
                                  IEntityDataService<ReportGroupJobInfo> jobDataService,
                                  IEntityDataService<ReportGroup> reportGroupEntityDataService,
                                  IEventAggregator eventAggregator,
                                  IUnityContainer container,
                                  ICustomLogger logger) : base (jobDataService, eventAggregator, logger )
        {
            _queryService = queryService;            
            _eventAggregator = eventAggregator;
            _container = container;
            _jobDataService = jobDataService;
            _reportGroupEntityDataService = reportGroupEntityDataService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _executingJobs = new List<long>();

            // Completion is detected through this event rather than by the caller; see
            // HandleReportGroupJobInfoUpdated.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ReportGroupJobInfo>>().Subscribe(HandleReportGroupJobInfoUpdated);
        }

        #endregion Constructors and Destructor

        #region Implementation of IReportGroupService
        /// <summary>
        /// Returns the new job's entity key. Returns null when the response is null or the call
        /// fails, in which case the error is reported through ServiceTool.HandleServerException
        /// rather than thrown.
        /// </summary>
        public long? RunReportGroup(ExecuteReportGroupParameters executeReportGroupParameters)
        {
            ExecuteReportGroupResponse resp = null;

            var request = new ExecuteReportGroupRequest(GetSessionHeader(), GetRegionContext(), executeReportGroupParameters);
            try
            {
                using (_logger.CreateInfoScope("IQueryService.ExecuteReportGroup"))
                {
                    resp = _queryService.ExecuteReportGroup(request);
                }

                if (resp != null)
                {
                    // Start polling for job status
                    StartPollingJob(resp.ExecuteReportGroupResult);
                    // The key must be in _executingJobs for the completion handler to save and
                    // print this job.
                    _executingJobs.Add(resp.ExecuteReportGroupResult);

                    return resp.ExecuteReportGroupResult;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "QueryService.ExecuteReportGroups",
                                                  ProjectResources.ExecuteReportGroupErrorTitle,
                        _logger, true);
            }

            return null;

        }

        public List<ReportGroup> RetrieveReportGroups(BusinessUnit businessUnit)
        {
            var reportGroupList = new List<ReportGroup>();



            // Paged is off, so all ReportGroup entities come back in one unpaged request.
            var retrievalOptions = new RetrievalOptions()
            {                
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.Include,
                Type = typeof(ReportGroup).Name
            };

            using (_logger.CreateInfoScope("IEntityDataService<ReportGroup>.Retrieve"))
            {
                reportGroupList = _reportGroupEntityDataService.Retrieve(retrievalOptions, null);
            }

            return reportGroupList;
        }

        /// <summary>
        /// The lookup uses only the job key, passed to RetrieveJob.
        /// </summary>
        public ReportGroupJobInfo RetrieveReportGroupStatus(ReportGroup reportGroup, long  jobEntityKey)
        {
            return RetrieveJob(jobEntityKey);
            
        }

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so saving the same job
        /// twice writes into the same folder.
        /// </summary>
        public void SaveReportGroupResults(ReportGroupJobInfo jobInfo)
        {
            string reportGroupPath = GetReportGroupPath(jobInfo);

            Directory.CreateDirectory(reportGroupPath);

            _logger.LogInfo(string.Format("\n\nSaving report group job #{0} at {1}\n\n", jobInfo.EntityKey, reportGroupPath));

            var fileNameOrdering = new StringBuilder();
            // Header lines begin with '#' so that GetReportFileNameOrdering skips them when
            // building the print list.
            fileNameOrdering.AppendFormat("# Report Group Job: {0}\r\n", jobInfo.EntityKey);
            fileNameOrdering.AppendFormat("# Started at: {0}\r\n", jobInfo.CreatedTime);

            // Keep a running count of report occurences (since there can be multiple reports instances for a single report) 
            var reportOccurences = new Dictionary<string, int>();

            foreach (ReportGroupReportResult reportResult in jobInfo.Results)
            {
                // Skip and log any result that doesn't exist
                if (!reportResult.Success || reportResult.Data.Length == 0)
                {
                    // Failed reports are written as '#' lines, so they appear in the listing but
                    // are never printed.
                    fileNameOrdering.AppendFormat("#{0} failed\r\n", reportResult.ReportName);
                    _logger.LogInfo(string.Format("Could not create file for report: {0}", reportResult.ReportName));
                    continue;
                }

                FileStream pdfOutputFileStream = null;
                BinaryWriter bw = null;

                // Use a prefix for the resulting file to keep report instances distinct
                string prefix = string.Empty;

                // The first time a report name is seen, its counter starts at 1. The counter is
                // incremented after the prefix is built.
                if (!reportOccurences.ContainsKey(reportResult.ReportName))
                {
                    reportOccurences.Add(reportResult.ReportName, 1);
                }

                // For example, results named Sales, Sales, Costs give 001_Sales.pdf, 002_Sales.pdf
                // and 001_Costs.pdf; d3 pads the count to three digits.
                prefix = string.Format("{0:d3}_", reportOccurences[reportResult.ReportName]);
                reportOccurences[reportResult.ReportName]++;

                // Invalid file name characters are stripped from the report name, so a name made
                // only of such characters leaves just the prefix.
                string fileName = string.Format("{0}{1}.pdf", prefix, RemoveInvalidFileNameChars(reportResult.ReportName));
                string outputPath = string.Format("{0}\\{1}", reportGroupPath, fileName);

                try
                {
                    // FileMode.Create overwrites a same-named file from an earlier save of this
                    // job.
                    using (pdfOutputFileStream = File.Open(outputPath, FileMode.Create, FileAccess.Write))
                    {
                        using (bw = new BinaryWriter(pdfOutputFileStream))
                        {
                            bw.Write(reportResult.Data);
                        }
                    }

                    // The file is listed only after a successful write. A failed write is logged
                    // and left out of the print list, and the loop moves on to the next report.
                    fileNameOrdering.AppendFormat("{0}\r\n", fileName);
                }
                catch (Exception ex)
                {
                    _logger.LogError("Could not save report:", ex);
                }
            }

            // Save an ordering of the files
            File.WriteAllText(string.Format("{0}\\_order.txt", reportGroupPath), fileNameOrdering.ToString());
        }   
             
        /// <summary>
        /// Builds ReportGroupPath\Identifier_Description_JobKey. For example, identifier RG1,
        /// description Daily and job 42 give ...\ReportGroups\RG1_Daily_42. The description is cut
        /// to 50 characters before invalid characters are removed, so that part can end up shorter
        /// than 50.
        /// </summary>
        private string GetReportGroupPath(ReportGroupJobInfo reportGroupJobInfo)
        {

            string reportGroupName = reportGroupJobInfo.ReportGroupDescription;
            if (reportGroupName.Length > 50)
            {
                reportGroupName = reportGroupName.Substring(0, 50);
            }
            reportGroupName = RemoveInvalidFileNameChars(reportGroupName);   // Remove any path separators and other invalid characters from the name

            // Save the report group in a folder of the format: Identifier_Description_JobKey
            return string.Format("{0}\\{1}_{2}_{3}", ReportGroupPath, RemoveInvalidFileNameChars(reportGroupJobInfo.ReportGroupIdentifier),
                reportGroupName, reportGroupJobInfo.EntityKey);
        }

        /// <summary>
        /// Returns null for null. Otherwise keeps only the characters not returned by
        /// Path.GetInvalidFileNameChars, a set that on Windows includes both path separators.
        /// </summary>
        private static string RemoveInvalidFileNameChars(string name)
        {
            if (name == null)
            {
                return null;
            }

            char[] invalidChars = Path.GetInvalidFileNameChars();
            return new string(name.Where(c => !invalidChars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Rebuilds the folder path from the job, so it matches the folder SaveReportGroupResults
        /// wrote. If _order.txt is absent, an error is logged and nothing is printed.
        /// </summary>
        public void PrintReportGroupResults(ReportGroupJobInfo jobInfo)
        {
            string lastReportGroupPath = GetReportGroupPath(jobInfo);
            string reportOrderingFile = string.Format("{0}\\_order.txt", lastReportGroupPath);

            if (!File.Exists(reportOrderingFile))
            {
                _logger.LogError(string.Format("Could not find order file: {0}", reportOrderingFile));
                return;
            }

            // Get the input paths in the right order from the order file
            List<string> inputPaths = GetReportFileNameOrdering(reportOrderingFile);

            inputPaths.Reverse();

            // print in reverse order so that the order files are in the right order in the bin
            foreach (string fileName in inputPaths)
            {
                // Entries read back from the order file are checked again, so only plain file
                // names get joined to the folder path.
                if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    _logger.LogError(string.Format("Skipping invalid report file name: {0}", fileName));
                    continue;
                }

                string filePath = string.Format("{0}\\{1}", lastReportGroupPath, fileName);
                _logger.LogInfo(string.Format("Printing report file: {0}", filePath));

                // The shell print verb hands the file to whatever application is registered to
                // print that file type.
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = filePath;
                info.Verb = "print";

                Process process = new Process();
                process.StartInfo = info;
                // Waits at most two seconds per file before starting the next one; whether
                // printing has finished is not checked.
                if (process.Start())
                    process.WaitForExit(2000);
            }
        }

        /// <summary>
        /// Returns the lines in file order, dropping lines that start with '#' and blank lines.
        /// Lines are not trimmed, so surrounding spaces remain part of the name.
        /// </summary>
        private static List<string> GetReportFileNameOrdering(string orderFilePath)
        {
            FileStream fsInput = null;
            StreamReader sr = null;

            var inputFileNames = new List<string>();
            using (fsInput = File.Open(orderFilePath, FileMode.Open))
            {
                using (sr = new StreamReader(fsInput))
                {
                    while (!sr.EndOfStream)
                    {
                        string fileName = sr.ReadLine();
                        if (!fileName.StartsWith("#") && fileName.Trim().Length > 0)
                        {
                            inputFileNames.Add(fileName);
                        }
                    }
                }
            }
            return inputFileNames;
        }

        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader() { SessionGuid = _container.Resolve<UserSession>().Guid };
        }

        /// <summary>
        /// Resolves to &lt;ApplicationData&gt;\&lt;ClientConfigurationDataDirectory setting, or a
        /// default relative folder&gt;\ReportGroups, and is recomputed on every access.
        /// </summary>
        private string ReportGroupPath
        {
            get
            {
                return string.Format("{0}\\{1}\\{2}", 
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    ConfigurationManager.AppSettings["ClientConfigurationDataDirectory"] ?? @"Fenrario Technologies\Apex", 
                    _reportGroupsFolderName);
                
            }
        }

        /// <summary>
        /// Each job is handled at most once per instance, because its key is removed before any
        /// file work. A second Completed entry for the same job then no longer matches.
        /// </summary>
        private void HandleReportGroupJobInfoUpdated(List<ReportGroupJobInfo> jobs)
        {
            foreach (var job in jobs)
            {
                if (_executingJobs.Contains(job.EntityKey) && job.State == JobState.Completed)
                {
                    // This job is done.
                    _executingJobs.Remove(job.EntityKey);

                    // Cleanup runs before saving. It skips this job's own folder by path, so only
                    // earlier folders for the same report group are deleted.
                    CleanupReportGroup(job);

                    SaveReportGroupResults(job);

                    PrintReportGroupResults(job);
                }
            }
        }

        /// <summary>
        /// Deletes every folder under ReportGroupPath whose name starts with the sanitized
        /// identifier plus '_', except this job's own folder. For example, RG1_Daily_40 is removed
        /// when job 42 finishes. An error ends the loop and is logged, and the remaining folders
        /// are left in place.
        /// </summary>
        private void CleanupReportGroup(ReportGroupJobInfo reportGroupJobInfo)
        {
            var currentReportGroupPath = GetReportGroupPath(reportGroupJobInfo);


            // make sure report group folder exists
            if (!Directory.Exists(ReportGroupPath))
            {
                return;
            }


            //attempt to cleanup older instances of the same report group
            var oldReportGoupFolders = new List<string>();

            // GetDirectories returns full paths, which is why they can be compared directly with
            // currentReportGroupPath and passed to Path.GetFileName.
            oldReportGoupFolders.AddRange(Directory.GetDirectories(ReportGroupPath));
            try
            {
                foreach (var path in oldReportGoupFolders)
                {
                    if (Path.GetFileName(path).StartsWith(RemoveInvalidFileNameChars(reportGroupJobInfo.ReportGroupIdentifier) + "_") && currentReportGroupPath != path)
                    {
                        Directory.Delete(path, true);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error occurred", ex);
            }
        }
        #endregion Implementation of IReportGroupService
    }
}
