using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveGeneralReleaseClientApplicationVersion", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveGeneralReleaseClientApplicationVersionRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public System.Guid applicationIdentifier;

        public RetrieveGeneralReleaseClientApplicationVersionRequest()
        {
        }

        public RetrieveGeneralReleaseClientApplicationVersionRequest(SessionHeader SessionHeader, System.Guid applicationIdentifier)
        {
            this.SessionHeader = SessionHeader;
            this.applicationIdentifier = applicationIdentifier;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveAdmin", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveAdminRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RetrievalOptions options;

        public RetrieveAdminRequest()
        {
        }

        public RetrieveAdminRequest(SessionHeader SessionHeader, RetrievalOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveConcurrentLicenseSummary", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveConcurrentLicenseSummaryRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DateTime startDate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DateTime endDate;

        public RetrieveConcurrentLicenseSummaryRequest()
        {
        }

        public RetrieveConcurrentLicenseSummaryRequest(SessionHeader SessionHeader, long customerEntityKey, DateTime startDate, DateTime endDate)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.startDate = startDate;
            this.endDate = endDate;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveConcurrentLicenseViolationDetail", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveConcurrentLicenseViolationDetailRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DateTime date;

        public RetrieveConcurrentLicenseViolationDetailRequest()
        {
        }

        public RetrieveConcurrentLicenseViolationDetailRequest(SessionHeader SessionHeader, long customerEntityKey, DateTime date)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.date = date;
        }
    }
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveConcurrentLicenseViolationDetailV2", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveConcurrentLicenseViolationDetailV2Request
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public long customerEntityKey;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public DateTime startDate;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
		public DateTime endDate;

		public RetrieveConcurrentLicenseViolationDetailV2Request()
		{
		}

		public RetrieveConcurrentLicenseViolationDetailV2Request(SessionHeader SessionHeader, long customerEntityKey, DateTime startDate, DateTime endDate)
		{
			this.SessionHeader = SessionHeader;
			this.customerEntityKey = customerEntityKey;
			this.startDate = startDate;
			this.endDate = endDate;
		}
	}
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveRegionSummary", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveRegionSummaryRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long customerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DateTime date;

        public RetrieveRegionSummaryRequest()
        {
        }

        public RetrieveRegionSummaryRequest(SessionHeader SessionHeader, long customerEntityKey, DateTime date)
        {
            this.SessionHeader = SessionHeader;
            this.customerEntityKey = customerEntityKey;
            this.date = date;
        }
    }
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveRegionSummaryV2", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveRegionSummaryV2Request
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public long customerEntityKey;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public DateTime startDate;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
		public DateTime endDate;

		public RetrieveRegionSummaryV2Request()
		{
		}

		public RetrieveRegionSummaryV2Request(SessionHeader SessionHeader, long customerEntityKey, DateTime startDate, DateTime endDate)
		{
			this.SessionHeader = SessionHeader;
			this.customerEntityKey = customerEntityKey;
			this.startDate = startDate;
			this.endDate = endDate;
		}
	}
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "RetrieveCustomerRegionMatrixStatistics", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveCustomerRegionMatrixStatisticsRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string statsDate;

        public RetrieveCustomerRegionMatrixStatisticsRequest()
        {
        }

        public RetrieveCustomerRegionMatrixStatisticsRequest(SessionHeader SessionHeader, string statsDate)
        {
            this.SessionHeader = SessionHeader;
            this.statsDate = statsDate;
        }
    }
}
