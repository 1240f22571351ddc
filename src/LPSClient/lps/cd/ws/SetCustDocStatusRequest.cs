namespace Velvator.LPSClient.lps.cd.ws {
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetCustDocStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetCustDocStatus", Namespace="http://tempuri.org/", Order=0)]
        public Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequestBody Body;
        
        public SetCustDocStatusRequest() {
        }
        
        public SetCustDocStatusRequest(Velvator.LPSClient.lps.cd.ws.SetCustDocStatusRequestBody Body) {
            this.Body = Body;
        }
    }
}
