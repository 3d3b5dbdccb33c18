namespace RENNOTIA.API.Melrorix.CpcIdeaService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="CpcIdeaServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcIdeaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getCpcIdeaByCpcIdeaIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCpcIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCpcIdeaOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCpcIdeaOperationCompleted;
        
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
        
        public CpcIdeaService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLCpcIdeaService;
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
        
        public event getCpcIdeaByCpcIdeaIdCompletedEventHandler getCpcIdeaByCpcIdeaIdCompleted;
        
        public event addCpcIdeaCompletedEventHandler addCpcIdeaCompleted;
        
        public event updateCpcIdeaCompletedEventHandler updateCpcIdeaCompleted;
        
        public event deleteCpcIdeaCompletedEventHandler deleteCpcIdeaCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcIdeaService/getCpcIdeaByCpcIdeaId", RequestElementName="getCpcIdeaByCpcIdeaIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getCpcIdeaByCpcIdeaIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcIdeaType[] getCpcIdeaByCpcIdeaId([System.Xml.Serialization.XmlElementAttribute("cpcIdeaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcIdeaIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getCpcIdeaByCpcIdeaId", new object[] {
                        cpcIdeaIds,
                        getTemp,
                        getTempSpecified});
            return ((CpcIdeaType[])(results[0]));
        }
        
        public void getCpcIdeaByCpcIdeaIdAsync(long[] cpcIdeaIds, int getTemp, bool getTempSpecified) {
            this.getCpcIdeaByCpcIdeaIdAsync(cpcIdeaIds, getTemp, getTempSpecified, null);
        }
        
        public void getCpcIdeaByCpcIdeaIdAsync(long[] cpcIdeaIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCpcIdeaByCpcIdeaIdOperationCompleted == null)) {
                this.getCpcIdeaByCpcIdeaIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCpcIdeaByCpcIdeaIdOperationCompleted);
            }
            this.InvokeAsync("getCpcIdeaByCpcIdeaId", new object[] {
                        cpcIdeaIds,
                        getTemp,
                        getTempSpecified}, this.getCpcIdeaByCpcIdeaIdOperationCompleted, userState);
        }
        
        private void OngetCpcIdeaByCpcIdeaIdOperationCompleted(object arg) {
            if ((this.getCpcIdeaByCpcIdeaIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCpcIdeaByCpcIdeaIdCompleted(this, new getCpcIdeaByCpcIdeaIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcIdeaService/addCpcIdea", RequestElementName="addCpcIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="addCpcIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCpcIdea([System.Xml.Serialization.XmlElementAttribute("cpcIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcIdeaType[] cpcIdeaTypes) {
            object[] results = this.Invoke("addCpcIdea", new object[] {
                        cpcIdeaTypes});
            cpcIdeaTypes = ((CpcIdeaType[])(results[0]));
        }
        
        public void addCpcIdeaAsync(CpcIdeaType[] cpcIdeaTypes) {
            this.addCpcIdeaAsync(cpcIdeaTypes, null);
        }
        
        public void addCpcIdeaAsync(CpcIdeaType[] cpcIdeaTypes, object userState) {
            if ((this.addCpcIdeaOperationCompleted == null)) {
                this.addCpcIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCpcIdeaOperationCompleted);
            }
            this.InvokeAsync("addCpcIdea", new object[] {
                        cpcIdeaTypes}, this.addCpcIdeaOperationCompleted, userState);
        }
        
        private void OnaddCpcIdeaOperationCompleted(object arg) {
            if ((this.addCpcIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCpcIdeaCompleted(this, new addCpcIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcIdeaService/updateCpcIdea", RequestElementName="updateCpcIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="updateCpcIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateCpcIdea([System.Xml.Serialization.XmlElementAttribute("cpcIdeaTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcIdeaType[] cpcIdeaTypes) {
            object[] results = this.Invoke("updateCpcIdea", new object[] {
                        cpcIdeaTypes});
            cpcIdeaTypes = ((CpcIdeaType[])(results[0]));
        }
        
        public void updateCpcIdeaAsync(CpcIdeaType[] cpcIdeaTypes) {
            this.updateCpcIdeaAsync(cpcIdeaTypes, null);
        }
        
        public void updateCpcIdeaAsync(CpcIdeaType[] cpcIdeaTypes, object userState) {
            if ((this.updateCpcIdeaOperationCompleted == null)) {
                this.updateCpcIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCpcIdeaOperationCompleted);
            }
            this.InvokeAsync("updateCpcIdea", new object[] {
                        cpcIdeaTypes}, this.updateCpcIdeaOperationCompleted, userState);
        }
        
        private void OnupdateCpcIdeaOperationCompleted(object arg) {
            if ((this.updateCpcIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCpcIdeaCompleted(this, new updateCpcIdeaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcIdeaService/deleteCpcIdea", RequestElementName="deleteCpcIdeaRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="deleteCpcIdeaResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCpcIdea([System.Xml.Serialization.XmlElementAttribute("cpcIdeaIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcIdeaIds) {
            object[] results = this.Invoke("deleteCpcIdea", new object[] {
                        cpcIdeaIds});
        }
        
        public void deleteCpcIdeaAsync(long[] cpcIdeaIds) {
            this.deleteCpcIdeaAsync(cpcIdeaIds, null);
        }
        
        public void deleteCpcIdeaAsync(long[] cpcIdeaIds, object userState) {
            if ((this.deleteCpcIdeaOperationCompleted == null)) {
                this.deleteCpcIdeaOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCpcIdeaOperationCompleted);
            }
            this.InvokeAsync("deleteCpcIdea", new object[] {
                        cpcIdeaIds}, this.deleteCpcIdeaOperationCompleted, userState);
        }
        
        private void OndeleteCpcIdeaOperationCompleted(object arg) {
            if ((this.deleteCpcIdeaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCpcIdeaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getCpcIdeaByCpcIdeaIdCompletedEventHandler(object sender, getCpcIdeaByCpcIdeaIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCpcIdeaByCpcIdeaIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCpcIdeaByCpcIdeaIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcIdeaType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addCpcIdeaCompletedEventHandler(object sender, addCpcIdeaCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addCpcIdeaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal addCpcIdeaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcIdeaType[] cpcIdeaTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void updateCpcIdeaCompletedEventHandler(object sender, updateCpcIdeaCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateCpcIdeaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateCpcIdeaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcIdeaType[] cpcIdeaTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcIdeaType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void deleteCpcIdeaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
