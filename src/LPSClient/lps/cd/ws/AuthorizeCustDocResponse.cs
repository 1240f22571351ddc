namespace Velvator.LPSClient.lps.cd.ws {
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AuthorizeCustDocResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeCustDocResponse", Namespace="http://tempuri.org/", Order=0)]
        public Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocResponseBody Body;
        
        public AuthorizeCustDocResponse() {
        }
        
        public AuthorizeCustDocResponse(Velvator.LPSClient.lps.cd.ws.AuthorizeCustDocResponseBody Body) {
            this.Body = Body;
        }
    }
}
