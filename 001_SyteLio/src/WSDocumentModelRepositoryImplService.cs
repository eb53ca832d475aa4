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
    [System.Web.Services.WebServiceBindingAttribute(Name="DocumentModelRepositorySoapBinding", Namespace="urn:cds")]
    public class WSDocumentModelRepositoryImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WSDocumentModelRepositoryImplService(string url) {
            this.Url = url;
            this.PreAuthenticate = true;
            this.EnableDecompression = true;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("listAvailableWorktypesReturn")]
        public CodedValue[] listAvailableWorktypes(ObjectId authorId) {
            object[] results = this.Invoke("listAvailableWorktypes", new object[] {
                        authorId});
            return ((CodedValue[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getMatchingCompleteModelReturn")]
        public DocumentModel getMatchingCompleteModel(ObjectId authorId, CodedValue worktype, CodedValue specialty) {
            object[] results = this.Invoke("getMatchingCompleteModel", new object[] {
                        authorId,
                        worktype,
                        specialty});
            return ((DocumentModel)(results[0]));
        }
    }
}

#pragma warning restore 1591
