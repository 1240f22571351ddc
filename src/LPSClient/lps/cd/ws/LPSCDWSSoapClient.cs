namespace Velvator.LPSClient.lps.cd.ws {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LPSCDWSSoapClient : System.ServiceModel.ClientBase<Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap>, Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap {
        
        public LPSCDWSSoapClient() {
        }
        
        public LPSCDWSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LPSCDWSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LPSCDWSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LPSCDWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.TestServiceResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.TestService(Velvator.LPSClient.lps.cd.ws.TestServiceRequest request) {
            return base.Channel.TestService(request);
        }
        
        public string TestService(string message) {
            Velvator.LPSClient.lps.cd.ws.TestServiceRequest inValue = new Velvator.LPSClient.lps.cd.ws.TestServiceRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.TestServiceRequestBody();
            inValue.Body.message = message;
            Velvator.LPSClient.lps.cd.ws.TestServiceResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).TestService(inValue);
            return retVal.Body.TestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.CheckClientResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.CheckClient(Velvator.LPSClient.lps.cd.ws.CheckClientRequest request) {
            return base.Channel.CheckClient(request);
        }
        
        public bool CheckClient(string ouid, string client) {
            Velvator.LPSClient.lps.cd.ws.CheckClientRequest inValue = new Velvator.LPSClient.lps.cd.ws.CheckClientRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.CheckClientRequestBody();
            inValue.Body.ouid = ouid;
            inValue.Body.client = client;
            Velvator.LPSClient.lps.cd.ws.CheckClientResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).CheckClient(inValue);
            return retVal.Body.CheckClientResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.SendCDResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.SendCD(Velvator.LPSClient.lps.cd.ws.SendCDRequest request) {
            return base.Channel.SendCD(request);
        }
        
        public string SendCD(string cdmessage) {
            Velvator.LPSClient.lps.cd.ws.SendCDRequest inValue = new Velvator.LPSClient.lps.cd.ws.SendCDRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.SendCDRequestBody();
            inValue.Body.cdmessage = cdmessage;
            Velvator.LPSClient.lps.cd.ws.SendCDResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).SendCD(inValue);
            return retVal.Body.SendCDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.SetCustDocStatusResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.SetCustDocStatus(Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequest request) {
            return base.Channel.SetCustDocStatus(request);
        }
        
        public string SetCustDocStatus(string custDocNo, int status, string ouid) {
            Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequest inValue = new Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequestBody();
            inValue.Body.custDocNo = custDocNo;
            inValue.Body.status = status;
            inValue.Body.ouid = ouid;
            Velvator.LPSClient.lps.cd.ws.SetCustDocStatusResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).SetCustDocStatus(inValue);
            return retVal.Body.SetCustDocStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.ActivateNCTSResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.ActivateNCTS(Velvator.LPSClient.lps.cd.ws.ActivateNCTSRequest request) {
            return base.Channel.ActivateNCTS(request);
        }
        
        public string ActivateNCTS(string custDocNo, string ouid) {
            Velvator.LPSClient.lps.cd.ws.ActivateNCTSRequest inValue = new Velvator.LPSClient.lps.cd.ws.ActivateNCTSRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.ActivateNCTSRequestBody();
            inValue.Body.custDocNo = custDocNo;
            inValue.Body.ouid = ouid;
            Velvator.LPSClient.lps.cd.ws.ActivateNCTSResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).ActivateNCTS(inValue);
            return retVal.Body.ActivateNCTSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Response Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.ActivateNCTS2(Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Request request) {
            return base.Channel.ActivateNCTS2(request);
        }
        
        public string ActivateNCTS2(string custDocNo, string ouid, string mrn) {
            Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Request inValue = new Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Request();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.ActivateNCTS2RequestBody();
            inValue.Body.custDocNo = custDocNo;
            inValue.Body.ouid = ouid;
            inValue.Body.mrn = mrn;
            Velvator.LPSClient.lps.cd.ws.ActivateNCTS2Response retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).ActivateNCTS2(inValue);
            return retVal.Body.ActivateNCTS2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.ReleaseNCTSResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.ReleaseNCTS(Velvator.LPSClient.lps.cd.ws.ReleaseNCTSRequest request) {
            return base.Channel.ReleaseNCTS(request);
        }
        
        public string ReleaseNCTS(string custDocNo, string ouid) {
            Velvator.LPSClient.lps.cd.ws.ReleaseNCTSRequest inValue = new Velvator.LPSClient.lps.cd.ws.ReleaseNCTSRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.ReleaseNCTSRequestBody();
            inValue.Body.custDocNo = custDocNo;
            inValue.Body.ouid = ouid;
            Velvator.LPSClient.lps.cd.ws.ReleaseNCTSResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).ReleaseNCTS(inValue);
            return retVal.Body.ReleaseNCTSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.GetUserAccountsResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.GetUserAccounts(Velvator.LPSClient.lps.cd.ws.GetUserAccountsRequest request) {
            return base.Channel.GetUserAccounts(request);
        }
        
        public string GetUserAccounts(string ouid) {
            Velvator.LPSClient.lps.cd.ws.GetUserAccountsRequest inValue = new Velvator.LPSClient.lps.cd.ws.GetUserAccountsRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.GetUserAccountsRequestBody();
            inValue.Body.ouid = ouid;
            Velvator.LPSClient.lps.cd.ws.GetUserAccountsResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).GetUserAccounts(inValue);
            return retVal.Body.GetUserAccountsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.SendClientVersionResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.SendClientVersion(Velvator.LPSClient.lps.cd.ws.SendClientVersionRequest request) {
            return base.Channel.SendClientVersion(request);
        }
        
        public string SendClientVersion(string ouid, string version) {
            Velvator.LPSClient.lps.cd.ws.SendClientVersionRequest inValue = new Velvator.LPSClient.lps.cd.ws.SendClientVersionRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.SendClientVersionRequestBody();
            inValue.Body.ouid = ouid;
            inValue.Body.version = version;
            Velvator.LPSClient.lps.cd.ws.SendClientVersionResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).SendClientVersion(inValue);
            return retVal.Body.SendClientVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.AuthorizeCustDoc(Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocRequest request) {
            return base.Channel.AuthorizeCustDoc(request);
        }
        
        public int AuthorizeCustDoc(string partnerTIN, string custDocNo, string ouID, string custProcID) {
            Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocRequest inValue = new Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocRequestBody();
            inValue.Body.partnerTIN = partnerTIN;
            inValue.Body.custDocNo = custDocNo;
            inValue.Body.ouID = ouID;
            inValue.Body.custProcID = custProcID;
            Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).AuthorizeCustDoc(inValue);
            return retVal.Body.AuthorizeCustDocResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.AuthorizeNCTSArrivalNotice(Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeRequest request) {
            return base.Channel.AuthorizeNCTSArrivalNotice(request);
        }
        
        public int AuthorizeNCTSArrivalNotice(string mrn, string caid, string ouID) {
            Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeRequest inValue = new Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeRequestBody();
            inValue.Body.mrn = mrn;
            inValue.Body.caid = caid;
            inValue.Body.ouID = ouID;
            Velvator.LPSClient.lps.cd.ws.AuthorizeNCTSArrivalNoticeResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).AuthorizeNCTSArrivalNotice(inValue);
            return retVal.Body.AuthorizeNCTSArrivalNoticeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velvator.LPSClient.lps.cd.ws.GetBlackListResponse Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap.GetBlackList(Velvator.LPSClient.lps.cd.ws.GetBlackListRequest request) {
            return base.Channel.GetBlackList(request);
        }
        
        public string GetBlackList(string ouid, int version) {
            Velvator.LPSClient.lps.cd.ws.GetBlackListRequest inValue = new Velvator.LPSClient.lps.cd.ws.GetBlackListRequest();
            inValue.Body = new Velvator.LPSClient.lps.cd.ws.GetBlackListRequestBody();
            inValue.Body.ouid = ouid;
            inValue.Body.version = version;
            Velvator.LPSClient.lps.cd.ws.GetBlackListResponse retVal = ((Velvator.LPSClient.lps.cd.ws.LPSCDWSSoap)(this)).GetBlackList(inValue);
            return retVal.Body.GetBlackListResult;
        }
    }
}
