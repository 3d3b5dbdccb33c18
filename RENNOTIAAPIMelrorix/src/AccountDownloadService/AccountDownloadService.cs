namespace RENNOTIA.API.Melrorix.AccountDownloadService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountDownloadServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class AccountDownloadService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getAccountFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountFileStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountFilePathOperationCompleted;
        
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
        
        public AccountDownloadService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLAccountDownloadService;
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
        
        public event getAccountFileCompletedEventHandler getAccountFileCompleted;
        
        public event getAccountFileStatusCompletedEventHandler getAccountFileStatusCompleted;
        
        public event getAccountFilePathCompletedEventHandler getAccountFilePathCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/AccountDownloadService/getAccountFile", RequestElementName="getAccountFileRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getAccountFileResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("accountFileId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getAccountFile([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AccountFileType accountFileRequest) {
            object[] results = this.Invoke("getAccountFile", new object[] {
                        accountFileRequest});
            return ((string)(results[0]));
        }
        
        public void getAccountFileAsync(AccountFileType accountFileRequest) {
            this.getAccountFileAsync(accountFileRequest, null);
        }
        
        public void getAccountFileAsync(AccountFileType accountFileRequest, object userState) {
            if ((this.getAccountFileOperationCompleted == null)) {
                this.getAccountFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountFileOperationCompleted);
            }
            this.InvokeAsync("getAccountFile", new object[] {
                        accountFileRequest}, this.getAccountFileOperationCompleted, userState);
        }
        
        private void OngetAccountFileOperationCompleted(object arg) {
            if ((this.getAccountFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountFileCompleted(this, new getAccountFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/AccountDownloadService/getAccountFileStatus", RequestElementName="getAccountFileStatusRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getAccountFileStatusResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getAccountFileStatus([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string accountFileId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int isGenerated, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool isGeneratedSpecified) {
            object[] results = this.Invoke("getAccountFileStatus", new object[] {
                        accountFileId});
            isGenerated = ((int)(results[0]));
            isGeneratedSpecified = ((bool)(results[1]));
        }
        
        public void getAccountFileStatusAsync(string accountFileId) {
            this.getAccountFileStatusAsync(accountFileId, null);
        }
        
        public void getAccountFileStatusAsync(string accountFileId, object userState) {
            if ((this.getAccountFileStatusOperationCompleted == null)) {
                this.getAccountFileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountFileStatusOperationCompleted);
            }
            this.InvokeAsync("getAccountFileStatus", new object[] {
                        accountFileId}, this.getAccountFileStatusOperationCompleted, userState);
        }
        
        private void OngetAccountFileStatusOperationCompleted(object arg) {
            if ((this.getAccountFileStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountFileStatusCompleted(this, new getAccountFileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/AccountDownloadService/getAccountFilePath", RequestElementName="getAccountFilePathRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getAccountFilePathResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("accountFilePath", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getAccountFilePath([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string accountFileId) {
            object[] results = this.Invoke("getAccountFilePath", new object[] {
                        accountFileId});
            return ((string)(results[0]));
        }
        
        public void getAccountFilePathAsync(string accountFileId) {
            this.getAccountFilePathAsync(accountFileId, null);
        }
        
        public void getAccountFilePathAsync(string accountFileId, object userState) {
            if ((this.getAccountFilePathOperationCompleted == null)) {
                this.getAccountFilePathOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountFilePathOperationCompleted);
            }
            this.InvokeAsync("getAccountFilePath", new object[] {
                        accountFileId}, this.getAccountFilePathOperationCompleted, userState);
        }
        
        private void OngetAccountFilePathOperationCompleted(object arg) {
            if ((this.getAccountFilePathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAccountFilePathCompleted(this, new getAccountFilePathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getAccountFileCompletedEventHandler(object sender, getAccountFileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAccountFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAccountFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAccountFileStatusCompletedEventHandler(object sender, getAccountFileStatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAccountFileStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAccountFileStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int isGenerated {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public bool isGeneratedSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAccountFilePathCompletedEventHandler(object sender, getAccountFilePathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAccountFilePathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAccountFilePathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
