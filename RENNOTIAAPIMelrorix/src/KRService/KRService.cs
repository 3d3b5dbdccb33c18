namespace RENNOTIA.API.Melrorix.KRService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="KRServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class KRService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getKRCustomOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKRBySeedWordsOperationCompleted;
        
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
        
        public KRService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLKRService;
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
        
        public event getKRCustomCompletedEventHandler getKRCustomCompleted;
        
        public event getKRBySeedWordsCompletedEventHandler getKRBySeedWordsCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/KRService/getKRCustom", RequestElementName="getKRCustomRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getKRCustomResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("krResults", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KRResultType[] getKRCustom([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long id, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool idSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int idType, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool idTypeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] FilterType filter) {
            object[] results = this.Invoke("getKRCustom", new object[] {
                        id,
                        idSpecified,
                        idType,
                        idTypeSpecified,
                        filter});
            return ((KRResultType[])(results[0]));
        }
        
        public void getKRCustomAsync(long id, bool idSpecified, int idType, bool idTypeSpecified, FilterType filter) {
            this.getKRCustomAsync(id, idSpecified, idType, idTypeSpecified, filter, null);
        }
        
        public void getKRCustomAsync(long id, bool idSpecified, int idType, bool idTypeSpecified, FilterType filter, object userState) {
            if ((this.getKRCustomOperationCompleted == null)) {
                this.getKRCustomOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKRCustomOperationCompleted);
            }
            this.InvokeAsync("getKRCustom", new object[] {
                        id,
                        idSpecified,
                        idType,
                        idTypeSpecified,
                        filter}, this.getKRCustomOperationCompleted, userState);
        }
        
        private void OngetKRCustomOperationCompleted(object arg) {
            if ((this.getKRCustomCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKRCustomCompleted(this, new getKRCustomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/KRService/getKRBySeedWords", RequestElementName="getKRBySeedWordsRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getKRBySeedWordsResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("seedWordKRResults", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SeedWordKRResultType[] getKRBySeedWords([System.Xml.Serialization.XmlElementAttribute("seedWords", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] seedWords, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] FilterType filter) {
            object[] results = this.Invoke("getKRBySeedWords", new object[] {
                        seedWords,
                        filter});
            return ((SeedWordKRResultType[])(results[0]));
        }
        
        public void getKRBySeedWordsAsync(string[] seedWords, FilterType filter) {
            this.getKRBySeedWordsAsync(seedWords, filter, null);
        }
        
        public void getKRBySeedWordsAsync(string[] seedWords, FilterType filter, object userState) {
            if ((this.getKRBySeedWordsOperationCompleted == null)) {
                this.getKRBySeedWordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKRBySeedWordsOperationCompleted);
            }
            this.InvokeAsync("getKRBySeedWords", new object[] {
                        seedWords,
                        filter}, this.getKRBySeedWordsOperationCompleted, userState);
        }
        
        private void OngetKRBySeedWordsOperationCompleted(object arg) {
            if ((this.getKRBySeedWordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKRBySeedWordsCompleted(this, new getKRBySeedWordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getKRCustomCompletedEventHandler(object sender, getKRCustomCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getKRCustomCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getKRCustomCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public KRResultType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((KRResultType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getKRBySeedWordsCompletedEventHandler(object sender, getKRBySeedWordsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getKRBySeedWordsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getKRBySeedWordsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SeedWordKRResultType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SeedWordKRResultType[])(this.results[0]));
            }
        }
    }
}
