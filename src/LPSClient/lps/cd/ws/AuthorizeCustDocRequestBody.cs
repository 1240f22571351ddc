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
    public class AuthorizeCustDocRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string partnerTIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string custDocNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ouID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string custProcID;
        
        public AuthorizeCustDocRequestBody() {
        }
        
        public AuthorizeCustDocRequestBody(string partnerTIN, string custDocNo, string ouID, string custProcID) {
            this.partnerTIN = partnerTIN;
            this.custDocNo = custDocNo;
            this.ouID = ouID;
            this.custProcID = custProcID;
        }
    }
}
