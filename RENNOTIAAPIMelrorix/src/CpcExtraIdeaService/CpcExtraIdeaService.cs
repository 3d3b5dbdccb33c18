namespace RENNOTIA.API.Melrorix.CpcExtraIdeaService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="CpcExtraIdeaServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcExtraIdeaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getCpcExIdeaByCpcExIdeaIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCpcExIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCpcExIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCpcExIdeaOperationCompleted;
        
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
        
        public CpcExtraIdeaService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLCpcExtraIdeaService;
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
        
        public event getCpcExIdeaByCpcExIdeaIdCompletedEventHandler getCpcExIdeaByCpcExIdeaIdCompleted;
        
        public event addCpcExIdeaCompletedEventHandler addCpcExIdeaCompleted;
        
        public event updateCpcExIdeaCompletedEventHandler updateCpcExIdeaCompleted;
        
        public event deleteCpcExIdeaCompletedEventHandler deleteCpcExIdeaCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcExtraIdeaService/getCpcExIdeaByCpcExIdeaId", RequestElementName="getCpcExIdeaByCpcExIdeaIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getCpcExIdeaByCpcExIdeaIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcExIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcExIdeaType[] getCpcExIdeaByCpcExIdeaId([System.Xml.Serialization.XmlElementAttribute("cpcExIdeaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcExIdeaIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getCpcExIdeaByCpcExIdeaId", new object[] {
                        cpcExIdeaIds,
                        getTemp,
                        getTempSpecified});
            return ((CpcExIdeaType[])(results[0]));
        }
        
        public void getCpcExIdeaByCpcExIdeaIdAsync(long[] cpcExIdeaIds, int getTemp, bool getTempSpecified) {
            this.getCpcExIdeaByCpcExIdeaIdAsync(cpcExIdeaIds, getTemp, getTempSpecified, null);
        }
        
        public void getCpcExIdeaByCpcExIdeaIdAsync(long[] cpcExIdeaIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCpcExIdeaByCpcExIdeaIdOperationCompleted == null)) {
                this.getCpcExIdeaByCpcExIdeaIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCpcExIdeaByCpcExIdeaIdOperationCompleted);
            }
            this.InvokeAsync("getCpcExIdeaByCpcExIdeaId", new object[] {
                        cpcExIdeaIds,
                        getTemp,
                        getTempSpecified}, this.getCpcExIdeaByCpcExIdeaIdOperationCompleted, userState);
        }
        
        private void OngetCpcExIdeaByCpcExIdeaIdOperationCompleted(object arg) {
            if ((this.getCpcExIdeaByCpcExIdeaIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCpcExIdeaByCpcExIdeaIdCompleted(this, new getCpcExIdeaByCpcExIdeaIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcExtraIdeaService/addCpcExIdea", RequestElementName="addCpcExIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="addCpcExIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCpcExIdea([System.Xml.Serialization.XmlElementAttribute("cpcExIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcExIdeaType[] cpcExIdeaTypes) {
            object[] results = this.Invoke("addCpcExIdea", new object[] {
                        cpcExIdeaTypes});
            cpcExIdeaTypes = ((CpcExIdeaType[])(results[0]));
        }
        
        public void addCpcExIdeaAsync(CpcExIdeaType[] cpcExIdeaTypes) {
            this.addCpcExIdeaAsync(cpcExIdeaTypes, null);
        }
        
        public void addCpcExIdeaAsync(CpcExIdeaType[] cpcExIdeaTypes, object userState) {
            if ((this.addCpcExIdeaOperationCompleted == null)) {
                this.addCpcExIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCpcExIdeaOperationCompleted);
            }
            this.InvokeAsync("addCpcExIdea", new object[] {
                        cpcExIdeaTypes}, this.addCpcExIdeaOperationCompleted, userState);
        }
        
        private void OnaddCpcExIdeaOperationCompleted(object arg) {
            if ((this.addCpcExIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCpcExIdeaCompleted(this, new addCpcExIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcExtraIdeaService/updateCpcExIdea", RequestElementName="updateCpcExIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="updateCpcExIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateCpcExIdea([System.Xml.Serialization.XmlElementAttribute("cpcExIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcExIdeaType[] cpcExIdeaTypes) {
            object[] results = this.Invoke("updateCpcExIdea", new object[] {
                        cpcExIdeaTypes});
            cpcExIdeaTypes = ((CpcExIdeaType[])(results[0]));
        }
        
        public void updateCpcExIdeaAsync(CpcExIdeaType[] cpcExIdeaTypes) {
            this.updateCpcExIdeaAsync(cpcExIdeaTypes, null);
        }
        
        public void updateCpcExIdeaAsync(CpcExIdeaType[] cpcExIdeaTypes, object userState) {
            if ((this.updateCpcExIdeaOperationCompleted == null)) {
                this.updateCpcExIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCpcExIdeaOperationCompleted);
            }
            this.InvokeAsync("updateCpcExIdea", new object[] {
                        cpcExIdeaTypes}, this.updateCpcExIdeaOperationCompleted, userState);
        }
        
        private void OnupdateCpcExIdeaOperationCompleted(object arg) {
            if ((this.updateCpcExIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCpcExIdeaCompleted(this, new updateCpcExIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcExtraIdeaService/deleteCpcExIdea", RequestElementName="deleteCpcExIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="deleteCpcExIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCpcExIdea([System.Xml.Serialization.XmlElementAttribute("cpcExIdeaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcExIdeaIds) {
            object[] results = this.Invoke("deleteCpcExIdea", new object[] {
                        cpcExIdeaIds});
        }
        
        public void deleteCpcExIdeaAsync(long[] cpcExIdeaIds) {
            this.deleteCpcExIdeaAsync(cpcExIdeaIds, null);
        }
        
        public void deleteCpcExIdeaAsync(long[] cpcExIdeaIds, object userState) {
            if ((this.deleteCpcExIdeaOperationCompleted == null)) {
                this.deleteCpcExIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCpcExIdeaOperationCompleted);
            }
            this.InvokeAsync("deleteCpcExIdea", new object[] {
                        cpcExIdeaIds}, this.deleteCpcExIdeaOperationCompleted, userState);
        }
        
        private void OndeleteCpcExIdeaOperationCompleted(object arg) {
            if ((this.deleteCpcExIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCpcExIdeaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getCpcExIdeaByCpcExIdeaIdCompletedEventHandler(object sender, getCpcExIdeaByCpcExIdeaIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCpcExIdeaByCpcExIdeaIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCpcExIdeaByCpcExIdeaIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcExIdeaType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcExIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addCpcExIdeaCompletedEventHandler(object sender, addCpcExIdeaCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addCpcExIdeaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal addCpcExIdeaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcExIdeaType[] cpcExIdeaTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcExIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void updateCpcExIdeaCompletedEventHandler(object sender, updateCpcExIdeaCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateCpcExIdeaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateCpcExIdeaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcExIdeaType[] cpcExIdeaTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcExIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void deleteCpcExIdeaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
