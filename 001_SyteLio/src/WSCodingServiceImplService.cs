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
    [System.Web.Services.WebServiceBindingAttribute(Name="CodingServiceSoapBinding", Namespace="urn:cds")]
    public class WSCodingServiceImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getServiceNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback getObjectIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback createServiceAtOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback openChartOperationCompleted;
        
        private System.Threading.SendOrPostCallback retractDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback processChartOperationCompleted;
        
        private System.Threading.SendOrPostCallback closeChartOperationCompleted;
        
        private System.Threading.SendOrPostCallback listChartVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNewDocumentIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getChartStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWelreVanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback listChartsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getServiceVersionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WSCodingServiceImplService(string url) {
            this.Url = url;
            this.PreAuthenticate = true;
            this.EnableDecompression = true;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event getServiceNameCompletedEventHandler getServiceNameCompleted;
        
        public event getObjectIdCompletedEventHandler getObjectIdCompleted;
        
        public event SyteLio.CodingService.addDocumentCompletedEventHandler addDocumentCompleted;
        
        public event createServiceAtCompletedEventHandler createServiceAtCompleted;
        
        public event SyteLio.CodingService.getDocumentsCompletedEventHandler getDocumentsCompleted;
        
        public event SyteLio.CodingService.openChartCompletedEventHandler openChartCompleted;
        
        public event SyteLio.CodingService.retractDocumentCompletedEventHandler retractDocumentCompleted;
        
        public event SyteLio.CodingService.processChartCompletedEventHandler processChartCompleted;
        
        public event SyteLio.CodingService.closeChartCompletedEventHandler closeChartCompleted;
        
        public event SyteLio.CodingService.listChartVersionsCompletedEventHandler listChartVersionsCompleted;
        
        public event SyteLio.CodingService.getNewDocumentIdsCompletedEventHandler getNewDocumentIdsCompleted;
        
        public event SyteLio.CodingService.getChartStatusCompletedEventHandler getChartStatusCompleted;
        
        public event SyteLio.CodingService.getDocumentIdsCompletedEventHandler getDocumentIdsCompleted;
        
        public event SyteLio.CodingService.getWelreVanIdCompletedEventHandler getWelreVanIdCompleted;
        
        public event SyteLio.CodingService.listChartsCompletedEventHandler listChartsCompleted;
        
        public event SyteLio.CodingService.getServiceVersionCompletedEventHandler getServiceVersionCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getServiceNameReturn")]
        public string getServiceName() {
            object[] results = this.Invoke("getServiceName", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetServiceName(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getServiceName", new object[0], callback, asyncState);
        }
        
        public string EndgetServiceName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getServiceNameAsync() {
            this.getServiceNameAsync(null);
        }
        
        public void getServiceNameAsync(object userState) {
            if ((this.getServiceNameOperationCompleted == null)) {
                this.getServiceNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceNameOperationCompleted);
            }
            this.InvokeAsync("getServiceName", new object[0], this.getServiceNameOperationCompleted, userState);
        }
        
        private void OngetServiceNameOperationCompleted(object arg) {
            if ((this.getServiceNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceNameCompleted(this, new getServiceNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getObjectIdReturn")]
        public ObjectId getObjectId(ObjectId serviceObjectOid) {
            object[] results = this.Invoke("getObjectId", new object[] {
                        serviceObjectOid});
            return ((ObjectId)(results[0]));
        }
        
        public System.IAsyncResult BegingetObjectId(ObjectId serviceObjectOid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getObjectId", new object[] {
                        serviceObjectOid}, callback, asyncState);
        }
        
        public ObjectId EndgetObjectId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId)(results[0]));
        }
        
        public void getObjectIdAsync(ObjectId serviceObjectOid) {
            this.getObjectIdAsync(serviceObjectOid, null);
        }
        
        public void getObjectIdAsync(ObjectId serviceObjectOid, object userState) {
            if ((this.getObjectIdOperationCompleted == null)) {
                this.getObjectIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetObjectIdOperationCompleted);
            }
            this.InvokeAsync("getObjectId", new object[] {
                        serviceObjectOid}, this.getObjectIdOperationCompleted, userState);
        }
        
        private void OngetObjectIdOperationCompleted(object arg) {
            if ((this.getObjectIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getObjectIdCompleted(this, new getObjectIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("addDocumentReturn")]
        public ObjectId addDocument(ObjectId chartId, CdsDocument document) {
            object[] results = this.Invoke("addDocument", new object[] {
                        chartId,
                        document});
            return ((ObjectId)(results[0]));
        }
        
        public System.IAsyncResult BeginaddDocument(ObjectId chartId, CdsDocument document, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addDocument", new object[] {
                        chartId,
                        document}, callback, asyncState);
        }
        
        public ObjectId EndaddDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId)(results[0]));
        }
        
        public void addDocumentAsync(ObjectId chartId, CdsDocument document) {
            this.addDocumentAsync(chartId, document, null);
        }
        
        public void addDocumentAsync(ObjectId chartId, CdsDocument document, object userState) {
            if ((this.addDocumentOperationCompleted == null)) {
                this.addDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddDocumentOperationCompleted);
            }
            this.InvokeAsync("addDocument", new object[] {
                        chartId,
                        document}, this.addDocumentOperationCompleted, userState);
        }
        
        private void OnaddDocumentOperationCompleted(object arg) {
            if ((this.addDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addDocumentCompleted(this, new SyteLio.CodingService.addDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("createServiceAtReturn")]
        public bool createServiceAt(string rootId) {
            object[] results = this.Invoke("createServiceAt", new object[] {
                        rootId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BegincreateServiceAt(string rootId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createServiceAt", new object[] {
                        rootId}, callback, asyncState);
        }
        
        public bool EndcreateServiceAt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void createServiceAtAsync(string rootId) {
            this.createServiceAtAsync(rootId, null);
        }
        
        public void createServiceAtAsync(string rootId, object userState) {
            if ((this.createServiceAtOperationCompleted == null)) {
                this.createServiceAtOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateServiceAtOperationCompleted);
            }
            this.InvokeAsync("createServiceAt", new object[] {
                        rootId}, this.createServiceAtOperationCompleted, userState);
        }
        
        private void OncreateServiceAtOperationCompleted(object arg) {
            if ((this.createServiceAtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createServiceAtCompleted(this, new createServiceAtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentsReturn")]
        public CdsDocument[] getDocuments(ObjectId chartId, int chartVersion, [System.Xml.Serialization.XmlElementAttribute("documentIds")] ObjectId[] documentIds) {
            object[] results = this.Invoke("getDocuments", new object[] {
                        chartId,
                        chartVersion,
                        documentIds});
            return ((CdsDocument[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocuments(ObjectId chartId, int chartVersion, ObjectId[] documentIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDocuments", new object[] {
                        chartId,
                        chartVersion,
                        documentIds}, callback, asyncState);
        }
        
        public CdsDocument[] EndgetDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CdsDocument[])(results[0]));
        }
        
        public void getDocumentsAsync(ObjectId chartId, int chartVersion, ObjectId[] documentIds) {
            this.getDocumentsAsync(chartId, chartVersion, documentIds, null);
        }
        
        public void getDocumentsAsync(ObjectId chartId, int chartVersion, ObjectId[] documentIds, object userState) {
            if ((this.getDocumentsOperationCompleted == null)) {
                this.getDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsOperationCompleted);
            }
            this.InvokeAsync("getDocuments", new object[] {
                        chartId,
                        chartVersion,
                        documentIds}, this.getDocumentsOperationCompleted, userState);
        }
        
        private void OngetDocumentsOperationCompleted(object arg) {
            if ((this.getDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentsCompleted(this, new SyteLio.CodingService.getDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("openChartReturn")]
        public ObjectId openChart(ObjectId serviceObjectOid, string chartId, PatientInfo pInfo) {
            object[] results = this.Invoke("openChart", new object[] {
                        serviceObjectOid,
                        chartId,
                        pInfo});
            return ((ObjectId)(results[0]));
        }
        
        public System.IAsyncResult BeginopenChart(ObjectId serviceObjectOid, string chartId, PatientInfo pInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("openChart", new object[] {
                        serviceObjectOid,
                        chartId,
                        pInfo}, callback, asyncState);
        }
        
        public ObjectId EndopenChart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId)(results[0]));
        }
        
        public void openChartAsync(ObjectId serviceObjectOid, string chartId, PatientInfo pInfo) {
            this.openChartAsync(serviceObjectOid, chartId, pInfo, null);
        }
        
        public void openChartAsync(ObjectId serviceObjectOid, string chartId, PatientInfo pInfo, object userState) {
            if ((this.openChartOperationCompleted == null)) {
                this.openChartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnopenChartOperationCompleted);
            }
            this.InvokeAsync("openChart", new object[] {
                        serviceObjectOid,
                        chartId,
                        pInfo}, this.openChartOperationCompleted, userState);
        }
        
        private void OnopenChartOperationCompleted(object arg) {
            if ((this.openChartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.openChartCompleted(this, new SyteLio.CodingService.openChartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retractDocument(ObjectId chartId, ObjectId docId) {
            this.Invoke("retractDocument", new object[] {
                        chartId,
                        docId});
        }
        
        public System.IAsyncResult BeginretractDocument(ObjectId chartId, ObjectId docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("retractDocument", new object[] {
                        chartId,
                        docId}, callback, asyncState);
        }
        
        public void EndretractDocument(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void retractDocumentAsync(ObjectId chartId, ObjectId docId) {
            this.retractDocumentAsync(chartId, docId, null);
        }
        
        public void retractDocumentAsync(ObjectId chartId, ObjectId docId, object userState) {
            if ((this.retractDocumentOperationCompleted == null)) {
                this.retractDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretractDocumentOperationCompleted);
            }
            this.InvokeAsync("retractDocument", new object[] {
                        chartId,
                        docId}, this.retractDocumentOperationCompleted, userState);
        }
        
        private void OnretractDocumentOperationCompleted(object arg) {
            if ((this.retractDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retractDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getNewDocumentIdsReturn")]
        public ObjectId[] getNewDocumentIds(ObjectId chartId, int chartVersion) {
            object[] results = this.Invoke("getNewDocumentIds", new object[] {
                        chartId,
                        chartVersion});
            return ((ObjectId[])(results[0]));
        }
        
        public System.IAsyncResult BegingetNewDocumentIds(ObjectId chartId, int chartVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNewDocumentIds", new object[] {
                        chartId,
                        chartVersion}, callback, asyncState);
        }
        
        public ObjectId[] EndgetNewDocumentIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId[])(results[0]));
        }
        
        public void getNewDocumentIdsAsync(ObjectId chartId, int chartVersion) {
            this.getNewDocumentIdsAsync(chartId, chartVersion, null);
        }
        
        public void getNewDocumentIdsAsync(ObjectId chartId, int chartVersion, object userState) {
            if ((this.getNewDocumentIdsOperationCompleted == null)) {
                this.getNewDocumentIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNewDocumentIdsOperationCompleted);
            }
            this.InvokeAsync("getNewDocumentIds", new object[] {
                        chartId,
                        chartVersion}, this.getNewDocumentIdsOperationCompleted, userState);
        }
        
        private void OngetNewDocumentIdsOperationCompleted(object arg) {
            if ((this.getNewDocumentIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNewDocumentIdsCompleted(this, new SyteLio.CodingService.getNewDocumentIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("processChartReturn")]
        public ChartStatus processChart(ObjectId chartId) {
            object[] results = this.Invoke("processChart", new object[] {
                        chartId});
            return ((ChartStatus)(results[0]));
        }
        
        public System.IAsyncResult BeginprocessChart(ObjectId chartId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("processChart", new object[] {
                        chartId}, callback, asyncState);
        }
        
        public ChartStatus EndprocessChart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChartStatus)(results[0]));
        }
        
        public void processChartAsync(ObjectId chartId) {
            this.processChartAsync(chartId, null);
        }
        
        public void processChartAsync(ObjectId chartId, object userState) {
            if ((this.processChartOperationCompleted == null)) {
                this.processChartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprocessChartOperationCompleted);
            }
            this.InvokeAsync("processChart", new object[] {
                        chartId}, this.processChartOperationCompleted, userState);
        }
        
        private void OnprocessChartOperationCompleted(object arg) {
            if ((this.processChartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.processChartCompleted(this, new SyteLio.CodingService.processChartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void closeChart(ObjectId chartId) {
            this.Invoke("closeChart", new object[] {
                        chartId});
        }
        
        public System.IAsyncResult BegincloseChart(ObjectId chartId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("closeChart", new object[] {
                        chartId}, callback, asyncState);
        }
        
        public void EndcloseChart(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void closeChartAsync(ObjectId chartId) {
            this.closeChartAsync(chartId, null);
        }
        
        public void closeChartAsync(ObjectId chartId, object userState) {
            if ((this.closeChartOperationCompleted == null)) {
                this.closeChartOperationCompleted = new System.Threading.SendOrPostCallback(this.OncloseChartOperationCompleted);
            }
            this.InvokeAsync("closeChart", new object[] {
                        chartId}, this.closeChartOperationCompleted, userState);
        }
        
        private void OncloseChartOperationCompleted(object arg) {
            if ((this.closeChartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.closeChartCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("listChartVersionsReturn")]
        public int[] listChartVersions(ObjectId chartId) {
            object[] results = this.Invoke("listChartVersions", new object[] {
                        chartId});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginlistChartVersions(ObjectId chartId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("listChartVersions", new object[] {
                        chartId}, callback, asyncState);
        }
        
        public int[] EndlistChartVersions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void listChartVersionsAsync(ObjectId chartId) {
            this.listChartVersionsAsync(chartId, null);
        }
        
        public void listChartVersionsAsync(ObjectId chartId, object userState) {
            if ((this.listChartVersionsOperationCompleted == null)) {
                this.listChartVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistChartVersionsOperationCompleted);
            }
            this.InvokeAsync("listChartVersions", new object[] {
                        chartId}, this.listChartVersionsOperationCompleted, userState);
        }
        
        private void OnlistChartVersionsOperationCompleted(object arg) {
            if ((this.listChartVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listChartVersionsCompleted(this, new SyteLio.CodingService.listChartVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getChartStatusReturn")]
        public ChartStatus getChartStatus(ObjectId chartId, int chartVersion) {
            object[] results = this.Invoke("getChartStatus", new object[] {
                        chartId,
                        chartVersion});
            return ((ChartStatus)(results[0]));
        }
        
        public System.IAsyncResult BegingetChartStatus(ObjectId chartId, int chartVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getChartStatus", new object[] {
                        chartId,
                        chartVersion}, callback, asyncState);
        }
        
        public ChartStatus EndgetChartStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChartStatus)(results[0]));
        }
        
        public void getChartStatusAsync(ObjectId chartId, int chartVersion) {
            this.getChartStatusAsync(chartId, chartVersion, null);
        }
        
        public void getChartStatusAsync(ObjectId chartId, int chartVersion, object userState) {
            if ((this.getChartStatusOperationCompleted == null)) {
                this.getChartStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetChartStatusOperationCompleted);
            }
            this.InvokeAsync("getChartStatus", new object[] {
                        chartId,
                        chartVersion}, this.getChartStatusOperationCompleted, userState);
        }
        
        private void OngetChartStatusOperationCompleted(object arg) {
            if ((this.getChartStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getChartStatusCompleted(this, new SyteLio.CodingService.getChartStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentIdsReturn")]
        public ObjectId[] getDocumentIds(ObjectId chartId, int chartVersion) {
            object[] results = this.Invoke("getDocumentIds", new object[] {
                        chartId,
                        chartVersion});
            return ((ObjectId[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDocumentIds(ObjectId chartId, int chartVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDocumentIds", new object[] {
                        chartId,
                        chartVersion}, callback, asyncState);
        }
        
        public ObjectId[] EndgetDocumentIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId[])(results[0]));
        }
        
        public void getDocumentIdsAsync(ObjectId chartId, int chartVersion) {
            this.getDocumentIdsAsync(chartId, chartVersion, null);
        }
        
        public void getDocumentIdsAsync(ObjectId chartId, int chartVersion, object userState) {
            if ((this.getDocumentIdsOperationCompleted == null)) {
                this.getDocumentIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentIdsOperationCompleted);
            }
            this.InvokeAsync("getDocumentIds", new object[] {
                        chartId,
                        chartVersion}, this.getDocumentIdsOperationCompleted, userState);
        }
        
        private void OngetDocumentIdsOperationCompleted(object arg) {
            if ((this.getDocumentIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDocumentIdsCompleted(this, new SyteLio.CodingService.getDocumentIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getWelreVanIdReturn")]
        public ObjectId getWelreVanId(string chartId) {
            object[] results = this.Invoke("getWelreVanId", new object[] {
                        chartId});
            return ((ObjectId)(results[0]));
        }
        
        public System.IAsyncResult BegingetWelreVanId(string chartId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getWelreVanId", new object[] {
                        chartId}, callback, asyncState);
        }
        
        public ObjectId EndgetWelreVanId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectId)(results[0]));
        }
        
        public void getWelreVanIdAsync(string chartId) {
            this.getWelreVanIdAsync(chartId, null);
        }
        
        public void getWelreVanIdAsync(string chartId, object userState) {
            if ((this.getWelreVanIdOperationCompleted == null)) {
                this.getWelreVanIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWelreVanIdOperationCompleted);
            }
            this.InvokeAsync("getWelreVanId", new object[] {
                        chartId}, this.getWelreVanIdOperationCompleted, userState);
        }
        
        private void OngetWelreVanIdOperationCompleted(object arg) {
            if ((this.getWelreVanIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWelreVanIdCompleted(this, new SyteLio.CodingService.getWelreVanIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("listChartsReturn")]
        public ChartStatus[] listCharts(TimeInterval timePeriod, [System.Xml.Serialization.XmlElementAttribute("states")] int[] states, int page, int pageSize, int order) {
            object[] results = this.Invoke("listCharts", new object[] {
                        timePeriod,
                        states,
                        page,
                        pageSize,
                        order});
            return ((ChartStatus[])(results[0]));
        }
        
        public System.IAsyncResult BeginlistCharts(TimeInterval timePeriod, int[] states, int page, int pageSize, int order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("listCharts", new object[] {
                        timePeriod,
                        states,
                        page,
                        pageSize,
                        order}, callback, asyncState);
        }
        
        public ChartStatus[] EndlistCharts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChartStatus[])(results[0]));
        }
        
        public void listChartsAsync(TimeInterval timePeriod, int[] states, int page, int pageSize, int order) {
            this.listChartsAsync(timePeriod, states, page, pageSize, order, null);
        }
        
        public void listChartsAsync(TimeInterval timePeriod, int[] states, int page, int pageSize, int order, object userState) {
            if ((this.listChartsOperationCompleted == null)) {
                this.listChartsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistChartsOperationCompleted);
            }
            this.InvokeAsync("listCharts", new object[] {
                        timePeriod,
                        states,
                        page,
                        pageSize,
                        order}, this.listChartsOperationCompleted, userState);
        }
        
        private void OnlistChartsOperationCompleted(object arg) {
            if ((this.listChartsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listChartsCompleted(this, new SyteLio.CodingService.listChartsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:cds", ResponseNamespace="urn:cds", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getServiceVersionReturn")]
        public string getServiceVersion() {
            object[] results = this.Invoke("getServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetServiceVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getServiceVersion", new object[0], callback, asyncState);
        }
        
        public string EndgetServiceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getServiceVersionAsync() {
            this.getServiceVersionAsync(null);
        }
        
        public void getServiceVersionAsync(object userState) {
            if ((this.getServiceVersionOperationCompleted == null)) {
                this.getServiceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServiceVersionOperationCompleted);
            }
            this.InvokeAsync("getServiceVersion", new object[0], this.getServiceVersionOperationCompleted, userState);
        }
        
        private void OngetServiceVersionOperationCompleted(object arg) {
            if ((this.getServiceVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServiceVersionCompleted(this, new SyteLio.CodingService.getServiceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
