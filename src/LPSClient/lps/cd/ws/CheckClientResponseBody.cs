namespace Velvator.LPSClient.lps.cd.ws {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CheckClientResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool CheckClientResult;
        
        public CheckClientResponseBody() {
        }
        
        public CheckClientResponseBody(bool CheckClientResult) {
            this.CheckClientResult = CheckClientResult;
        }
    }
}
