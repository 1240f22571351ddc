namespace Velvator.LPSClient.lps.cd.ws {
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUserAccountsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserAccountsResponse", Namespace="http://tempuri.org/", Order=0)]
        public Velvator.LPSClient.lps.cd.ws.GetUserAccountsResponseBody Body;
        
        public GetUserAccountsResponse() {
        }
        
        public GetUserAccountsResponse(Velvator.LPSClient.lps.cd.ws.GetUserAccountsResponseBody Body) {
            this.Body = Body;
        }
    }
}
