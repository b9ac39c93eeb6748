namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Base.Spatial;


    [ServiceContract(Namespace="http://fenrario.example/apex/", ConfigurationName="Fenrario.Apex.Client.WPF.Infrastructure.Services.IMappingService")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IMappingService
    {

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/ApplyEdit", ReplyAction="http://fenrario.example/apex/IMappingService/ApplyEditResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/ApplyEditTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/ApplyEditListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        [ServiceKnownType(typeof(NetworkPOI))]
        [ServiceKnownType(typeof(NetworkPointAddress))]
        [ServiceKnownType(typeof(NetworkRestrictedPath))]
        [ServiceKnownType(typeof(NetworkTravelPolygon))]
        [ServiceKnownType(typeof(NetworkArc))]
        ApplyEditResponse ApplyEdit(ApplyEditRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveEditOperations", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveEditOperationsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveEditOperationsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveEditOperationsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveEditOperationsResponse RetrieveEditOperations(RetrieveEditOperationsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/ProcessCommunityEditRequest", ReplyAction="http://fenrario.example/apex/IMappingService/ProcessCommunityEditRequestResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/ProcessCommunityEditRequestTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/ProcessCommunityEditRequestListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        ProcessCommunityEditRequestResponse ProcessCommunityEditRequest(ProcessCommunityEditRequestRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveMapInfo", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveMapInfoResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapInfoTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapInfoListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveMapInfoResponse RetrieveMapInfo(RetrieveMapInfoRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveDeltaMapEdits", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveDeltaMapEditsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveDeltaMapEditsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveDeltaMapEditsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveDeltaMapEditsResponse RetrieveDeltaMapEdits(RetrieveDeltaMapEditsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveFullMapEdits", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveFullMapEditsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveFullMapEditsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveFullMapEditsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveFullMapEditsResponse RetrieveFullMapEdits(RetrieveFullMapEditsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveNodesDetail", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveNodesDetailResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveNodesDetailTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveNodesDetailListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveNodesDetailResponse RetrieveNodesDetail(RetrieveNodesDetailRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateArcs", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateArcsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateArcsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateArcsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateArcsResponse UpdateArcs(UpdateArcsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateNode", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateNodeResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateNodeTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateNodeListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateNodeResponse UpdateNode(UpdateNodeRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateImpasse", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateImpasseResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateImpasseTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateImpasseListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateImpasseResponse UpdateImpasse(UpdateImpasseRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveMapDataRegionInfo", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveMapDataRegionInfoResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapDataRegionInfoTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapDataRegionInfoListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveMapDataRegionInfoResponse RetrieveMapDataRegionInfo(RetrieveMapDataRegionInfoRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveArcs", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveArcsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveArcsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveArcsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveArcsResponse RetrieveArcs(RetrieveArcsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/PopulateArcs", ReplyAction="http://fenrario.example/apex/IMappingService/PopulateArcsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/PopulateArcsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/PopulateArcsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        PopulateArcsResponse PopulateArcs(PopulateArcsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveMapChangedAreas", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveMapChangedAreasResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapChangedAreasTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveMapChangedAreasListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveMapChangedAreasResponse RetrieveMapChangedAreas(RetrieveMapChangedAreasRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveNodes", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveNodesResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveNodesTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveNodesListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveNodesResponse RetrieveNodes(RetrieveNodesRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/ApplyArcUpdates", ReplyAction="http://fenrario.example/apex/IMappingService/ApplyArcUpdatesResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/ApplyArcUpdatesTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/ApplyArcUpdatesListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        ApplyArcUpdatesResponse ApplyArcUpdates(ApplyArcUpdatesRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/Geocode", ReplyAction="http://fenrario.example/apex/IMappingService/GeocodeResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/GeocodeTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/GeocodeListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        GeocodeResponse Geocode(GeocodeRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/StartGeocodeJob", ReplyAction="http://fenrario.example/apex/IMappingService/StartGeocodeJobResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/StartGeocodeJobTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/StartGeocodeJobListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        StartGeocodeJobResponse StartGeocodeJob(StartGeocodeJobRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/StartGeocodeLocationsJob", ReplyAction="http://fenrario.example/apex/IMappingService/StartGeocodeLocationsJobResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/StartGeocodeLocationsJobTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/StartGeocodeLocationsJobListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        StartGeocodeLocationsJobResponse StartGeocodeLocationsJob(StartGeocodeLocationsJobRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/GetGeocoderVendor", ReplyAction="http://fenrario.example/apex/IMappingService/GetGeocoderVendorResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/GetGeocoderVendorTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/GetGeocoderVendorListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        GetGeocoderVendorResponse GetGeocoderVendor(GetGeocoderVendorRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveGeocodeCandidates", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveGeocodeCandidatesResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveGeocodeCandidatesTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveGeocodeCandidatesListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveGeocodeCandidatesResponse RetrieveGeocodeCandidates(RetrieveGeocodeCandidatesRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/GenerateTravelPath", ReplyAction="http://fenrario.example/apex/IMappingService/GenerateTravelPathResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/GenerateTravelPathTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/GenerateTravelPathListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        [ServiceKnownType(typeof(GenerateNavigationTravelPathOptions))]
        GenerateTravelPathResponse GenerateTravelPath(GenerateTravelPathRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/GenerateNavigationTravelPath", ReplyAction="http://fenrario.example/apex/IMappingService/GenerateNavigationTravelPathResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/GenerateNavigationTravelPathTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/GenerateNavigationTravelPathListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        GenerateNavigationTravelPathResponse GenerateNavigationTravelPath(GenerateNavigationTravelPathRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveRouteShields", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveRouteShieldsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveRouteShieldsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveRouteShieldsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        RetrieveRouteShieldsResponse RetrieveRouteShields(RetrieveRouteShieldsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrievePositionText", ReplyAction="http://fenrario.example/apex/IMappingService/RetrievePositionTextResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrievePositionTextTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrievePositionTextListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrievePositionTextResponse RetrievePositionText(RetrievePositionTextRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrievePositionTextList", ReplyAction="http://fenrario.example/apex/IMappingService/RetrievePositionTextListResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrievePositionTextListTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrievePositionTextListListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrievePositionTextListResponse RetrievePositionTextList(RetrievePositionTextListRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/CalculateDistanceByJurisdiction", ReplyAction="http://fenrario.example/apex/IMappingService/CalculateDistanceByJurisdictionResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/CalculateDistanceByJurisdictionTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/CalculateDistanceByJurisdictionListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        CalculateDistanceByJurisdictionResponse CalculateDistanceByJurisdiction(CalculateDistanceByJurisdictionRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveTravelModel", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveTravelModelResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveTravelModelTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveTravelModelListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveTravelModelResponse RetrieveTravelModel(RetrieveTravelModelRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateTravelModel", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateTravelModelResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateTravelModelTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateTravelModelListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateTravelModelResponse UpdateTravelModel(UpdateTravelModelRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/RetrieveRestrictedPathsAndPolygons", ReplyAction="http://fenrario.example/apex/IMappingService/RetrieveRestrictedPathsAndPolygonsResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/RetrieveRestrictedPathsAndPolygonsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/RetrieveRestrictedPathsAndPolygonsListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        RetrieveRestrictedPathsAndPolygonsResponse RetrieveRestrictedPathsAndPolygons(RetrieveRestrictedPathsAndPolygonsRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateRestrictedPath", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateRestrictedPathResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateRestrictedPathTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateRestrictedPathListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateRestrictedPathResponse UpdateRestrictedPath(UpdateRestrictedPathRequest request);

        [OperationContract(Action="http://fenrario.example/apex/IMappingService/UpdateTravelPolygon", ReplyAction="http://fenrario.example/apex/IMappingService/UpdateTravelPolygonResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/UpdateTravelPolygonTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/UpdateTravelPolygonListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        UpdateTravelPolygonResponse UpdateTravelPolygon(UpdateTravelPolygonRequest request);

        [OperationContract(Action = "http://fenrario.example/apex/IMappingService/PerformSearch", ReplyAction = "http://fenrario.example/apex/IMappingService/PerformSearchResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/PerformSearchTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/PerformSearchListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        PerformSearchResponse PerformSearch(PerformSearchRequest request);

        [OperationContract(Action = "http://fenrario.example/apex/IMappingService/MapSync", ReplyAction = "http://fenrario.example/apex/IMappingService/MapSyncResponse")]
        [FaultContract(typeof(TransferErrorCode), Action = "http://fenrario.example/apex/IMappingService/MapSyncTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [FaultContract(typeof(ValidationFailure[]), Action = "http://fenrario.example/apex/IMappingService/MapSyncListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.example/apex/DataContracts/")]
        [ServiceKnownType(typeof(SingleRegionContext))]
        [ServiceKnownType(typeof(MultipleRegionContext))]
        MapSyncResponse MapSync(MapSyncRequest request);
    }
}
