namespace Velvator.LPSClient.lps.cd.ws {
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateNCTS2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateNCTS2", Namespace="http://tempuri.org/", Order=0)]
        public Velvator.LPSClient.lps.cd.ws.ActivateNCTS2RequestBody Body;
        
        public ActivateNCTS2Request() {
        }
        
        public ActivateNCTS2Request(Velvator.LPSClient.lps.cd.ws.ActivateNCTS2RequestBody Body) {
            this.Body = Body;
        }
    }
}
