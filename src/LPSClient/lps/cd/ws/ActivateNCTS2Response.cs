namespace Velvator.LPSClient.lps.cd.ws {
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateNCTS2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateNCTS2Response", Namespace="http://tempuri.org/", Order=0)]
        public Velvator.LPSClient.lps.cd.ws.ActivateNCTS2ResponseBody Body;
        
        public ActivateNCTS2Response() {
        }
        
        public ActivateNCTS2Response(Velvator.LPSClient.lps.cd.ws.ActivateNCTS2ResponseBody Body) {
            this.Body = Body;
        }
    }
}
