#pragma warning disable 1591

namespace SyteLio {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleCode))]
    [System.Web.Services.WebServiceBindingAttribute(Name="JobControlSoapBinding", Namespace="urn:cds")]
    public class WSJobControlImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WSJobControlImplService(string url) {
            this.Url = url;
            this.PreAuthenticate = true;
            this.EnableDecompression = true;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getServiceVersionReturn")]
        public string getServiceVersion() {
            object[] results = this.Invoke("getServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
