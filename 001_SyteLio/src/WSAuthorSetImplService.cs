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
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthorSetSoapBinding", Namespace="urn:cds")]
    public class WSAuthorSetImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WSAuthorSetImplService(string url) {
            this.Url = url;
            this.PreAuthenticate = true;
            this.EnableDecompression = true;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAuthorProfileReturn")]
        public AuthorProfile getAuthorProfile(ObjectId authorId) {
            object[] results = this.Invoke("getAuthorProfile", new object[] {
                        authorId});
            return ((AuthorProfile)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void saveAuthorProfile(ObjectId authorId, AuthorProfile profile) {
            this.Invoke("saveAuthorProfile", new object[] {
                        authorId,
                        profile});
        }
    }
}

#pragma warning restore 1591
