namespace RENNOTIA.API.Melrorix.CpcPlanService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Net;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CpcPlanServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcPlanService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getAllCpcPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllCpcPlanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCpcPlanByCpcPlanIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCpcPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCpcPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCpcPlanOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest webRequest = base.GetWebRequest(uri);
            webRequest.Headers.Add("ClientVersion", MyConfig.ClientVersion);

            ((HttpWebRequest)webRequest).Proxy = null;
            ((HttpWebRequest)webRequest).ServicePoint.Expect100Continue = false;
            ((HttpWebRequest)webRequest).ServicePoint.ConnectionLimit = int.MaxValue;
            ((HttpWebRequest)webRequest).ProtocolVersion = System.Net.HttpVersion.Version11;
            ((HttpWebRequest)webRequest).KeepAlive = false;
            ((HttpWebRequest)webRequest).Timeout = 600000;

            return webRequest;
        }
        
        public CpcPlanService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLCpcPlanService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        public ResHeader ResHeaderValue {
            get {
                return this.resHeaderValueField;
            }
            set {
                this.resHeaderValueField = value;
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
        
        public event getAllCpcPlanCompletedEventHandler getAllCpcPlanCompleted;
        
        public event getAllCpcPlanIdCompletedEventHandler getAllCpcPlanIdCompleted;
        
        public event getCpcPlanByCpcPlanIdCompletedEventHandler getCpcPlanByCpcPlanIdCompleted;
        
        public event addCpcPlanCompletedEventHandler addCpcPlanCompleted;
        
        public event updateCpcPlanCompletedEventHandler updateCpcPlanCompleted;
        
        public event deleteCpcPlanCompletedEventHandler deleteCpcPlanCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/getAllCpcPlan", RequestElementName="getAllCpcPlanRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getAllCpcPlanResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcPlanTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcPlanType[] getAllCpcPlan() {
            object[] results = this.Invoke("getAllCpcPlan", new object[0]);
            return ((CpcPlanType[])(results[0]));
        }
        
        public void getAllCpcPlanAsync() {
            this.getAllCpcPlanAsync(null);
        }
        
        public void getAllCpcPlanAsync(object userState) {
            if ((this.getAllCpcPlanOperationCompleted == null)) {
                this.getAllCpcPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllCpcPlanOperationCompleted);
            }
            this.InvokeAsync("getAllCpcPlan", new object[0], this.getAllCpcPlanOperationCompleted, userState);
        }
        
        private void OngetAllCpcPlanOperationCompleted(object arg) {
            if ((this.getAllCpcPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllCpcPlanCompleted(this, new getAllCpcPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/getAllCpcPlanId", RequestElementName="getAllCpcPlanIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getAllCpcPlanIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcPlanIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long[] getAllCpcPlanId() {
            object[] results = this.Invoke("getAllCpcPlanId", new object[0]);
            return ((long[])(results[0]));
        }
        
        public void getAllCpcPlanIdAsync() {
            this.getAllCpcPlanIdAsync(null);
        }
        
        public void getAllCpcPlanIdAsync(object userState) {
            if ((this.getAllCpcPlanIdOperationCompleted == null)) {
                this.getAllCpcPlanIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllCpcPlanIdOperationCompleted);
            }
            this.InvokeAsync("getAllCpcPlanId", new object[0], this.getAllCpcPlanIdOperationCompleted, userState);
        }
        
        private void OngetAllCpcPlanIdOperationCompleted(object arg) {
            if ((this.getAllCpcPlanIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllCpcPlanIdCompleted(this, new getAllCpcPlanIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/getCpcPlanByCpcPlanId", RequestElementName="getCpcPlanByCpcPlanIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getCpcPlanByCpcPlanIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcPlanTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcPlanType[] getCpcPlanByCpcPlanId([System.Xml.Serialization.XmlElementAttribute("cpcPlanIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcPlanIds) {
            object[] results = this.Invoke("getCpcPlanByCpcPlanId", new object[] {
                        cpcPlanIds});
            return ((CpcPlanType[])(results[0]));
        }
        
        public void getCpcPlanByCpcPlanIdAsync(long[] cpcPlanIds) {
            this.getCpcPlanByCpcPlanIdAsync(cpcPlanIds, null);
        }
        
        public void getCpcPlanByCpcPlanIdAsync(long[] cpcPlanIds, object userState) {
            if ((this.getCpcPlanByCpcPlanIdOperationCompleted == null)) {
                this.getCpcPlanByCpcPlanIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCpcPlanByCpcPlanIdOperationCompleted);
            }
            this.InvokeAsync("getCpcPlanByCpcPlanId", new object[] {
                        cpcPlanIds}, this.getCpcPlanByCpcPlanIdOperationCompleted, userState);
        }
        
        private void OngetCpcPlanByCpcPlanIdOperationCompleted(object arg) {
            if ((this.getCpcPlanByCpcPlanIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCpcPlanByCpcPlanIdCompleted(this, new getCpcPlanByCpcPlanIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/addCpcPlan", RequestElementName="addCpcPlanRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="addCpcPlanResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCpcPlan([System.Xml.Serialization.XmlElementAttribute("cpcPlanTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcPlanType[] cpcPlanTypes) {
            object[] results = this.Invoke("addCpcPlan", new object[] {
                        cpcPlanTypes});
            cpcPlanTypes = ((CpcPlanType[])(results[0]));
        }
        
        public void addCpcPlanAsync(CpcPlanType[] cpcPlanTypes) {
            this.addCpcPlanAsync(cpcPlanTypes, null);
        }
        
        public void addCpcPlanAsync(CpcPlanType[] cpcPlanTypes, object userState) {
            if ((this.addCpcPlanOperationCompleted == null)) {
                this.addCpcPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCpcPlanOperationCompleted);
            }
            this.InvokeAsync("addCpcPlan", new object[] {
                        cpcPlanTypes}, this.addCpcPlanOperationCompleted, userState);
        }
        
        private void OnaddCpcPlanOperationCompleted(object arg) {
            if ((this.addCpcPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCpcPlanCompleted(this, new addCpcPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/updateCpcPlan", RequestElementName="updateCpcPlanRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="updateCpcPlanResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateCpcPlan([System.Xml.Serialization.XmlElementAttribute("cpcPlanTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcPlanType[] cpcPlanTypes) {
            object[] results = this.Invoke("updateCpcPlan", new object[] {
                        cpcPlanTypes});
            cpcPlanTypes = ((CpcPlanType[])(results[0]));
        }
        
        public void updateCpcPlanAsync(CpcPlanType[] cpcPlanTypes) {
            this.updateCpcPlanAsync(cpcPlanTypes, null);
        }
        
        public void updateCpcPlanAsync(CpcPlanType[] cpcPlanTypes, object userState) {
            if ((this.updateCpcPlanOperationCompleted == null)) {
                this.updateCpcPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCpcPlanOperationCompleted);
            }
            this.InvokeAsync("updateCpcPlan", new object[] {
                        cpcPlanTypes}, this.updateCpcPlanOperationCompleted, userState);
        }
        
        private void OnupdateCpcPlanOperationCompleted(object arg) {
            if ((this.updateCpcPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCpcPlanCompleted(this, new updateCpcPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcPlanService/deleteCpcPlan", RequestElementName="deleteCpcPlanRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="deleteCpcPlanResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCpcPlan([System.Xml.Serialization.XmlElementAttribute("cpcPlanIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcPlanIds) {
            object[] results = this.Invoke("deleteCpcPlan", new object[] {
                        cpcPlanIds});
        }
        
        public void deleteCpcPlanAsync(long[] cpcPlanIds) {
            this.deleteCpcPlanAsync(cpcPlanIds, null);
        }
        
        public void deleteCpcPlanAsync(long[] cpcPlanIds, object userState) {
            if ((this.deleteCpcPlanOperationCompleted == null)) {
                this.deleteCpcPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCpcPlanOperationCompleted);
            }
            this.InvokeAsync("deleteCpcPlan", new object[] {
                        cpcPlanIds}, this.deleteCpcPlanOperationCompleted, userState);
        }
        
        private void OndeleteCpcPlanOperationCompleted(object arg) {
            if ((this.deleteCpcPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCpcPlanCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAllCpcPlanCompletedEventHandler(object sender, getAllCpcPlanCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAllCpcPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAllCpcPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcPlanType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcPlanType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAllCpcPlanIdCompletedEventHandler(object sender, getAllCpcPlanIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAllCpcPlanIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAllCpcPlanIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getCpcPlanByCpcPlanIdCompletedEventHandler(object sender, getCpcPlanByCpcPlanIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCpcPlanByCpcPlanIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCpcPlanByCpcPlanIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcPlanType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcPlanType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addCpcPlanCompletedEventHandler(object sender, addCpcPlanCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addCpcPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal addCpcPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcPlanType[] cpcPlanTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcPlanType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void updateCpcPlanCompletedEventHandler(object sender, updateCpcPlanCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateCpcPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateCpcPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcPlanType[] cpcPlanTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcPlanType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void deleteCpcPlanCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
