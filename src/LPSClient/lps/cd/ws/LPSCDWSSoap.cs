namespace Velvator.LPSClient.lps.cd.ws {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="lps.cd.ws.LPSCDWSSoap")]
    public interface LPSCDWSSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TestService", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.TestServiceResponse TestService(Velvator.LPSClient.lps.cd.ws.TestServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckClient", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.CheckClientResponse CheckClient(Velvator.LPSClient.lps.cd.ws.CheckClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendCD", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.SendCDResponse SendCD(Velvator.LPSClient.lps.cd.ws.SendCDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetCustDocStatus", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.SetCustDocStatusResponse SetCustDocStatus(Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateNCTS", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.ActivateNCTSResponse ActivateNCTS(Velvator.LPSClient.lps.cd.ws.ActivateNCTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateNCTS2", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Response ActivateNCTS2(Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReleaseNCTS", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.ReleaseNCTSResponse ReleaseNCTS(Velvator.LPSClient.lps.cd.ws.ReleaseNCTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserAccounts", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.GetUserAccountsResponse GetUserAccounts(Velvator.LPSClient.lps.cd.ws.GetUserAccountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendClientVersion", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.SendClientVersionResponse SendClientVersion(Velvator.LPSClient.lps.cd.ws.SendClientVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthorizeCustDoc", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocResponse AuthorizeCustDoc(Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthorizeNCTSArrivalNotice", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeResponse AuthorizeNCTSArrivalNotice(Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBlackList", ReplyAction="*")]
        Velvator.LPSClient.lps.cd.ws.GetBlackListResponse GetBlackList(Velvator.LPSClient.lps.cd.ws.GetBlackListRequest request);
    }
}
