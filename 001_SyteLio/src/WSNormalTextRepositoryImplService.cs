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
    [System.Web.Services.WebServiceBindingAttribute(Name="NormalTextRepositorySoapBinding", Namespace="urn:cds")]
    public class WSNormalTextRepositoryImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WSNormalTextRepositoryImplService(string url) {
            this.Url = url;
            this.PreAuthenticate = true;
            this.EnableDecompression = true;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("listContentReturn")]
        public NormalTextDescriptor[] listContent(ObjectId serviceId) {
            object[] results = this.Invoke("listContent", new object[] {
                        serviceId});
            return ((NormalTextDescriptor[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getNormalTextReturn")]
        public NormalText getNormalText(ObjectId normalTextId) {
            object[] results = this.Invoke("getNormalText", new object[] {
                        normalTextId});
            return ((NormalText)(results[0]));
        }
    }
}

#pragma warning restore 1591
