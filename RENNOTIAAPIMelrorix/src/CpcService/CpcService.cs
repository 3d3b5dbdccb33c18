namespace RENNOTIA.API.Melrorix.CpcService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="CpcServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getCpcByCpcIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCpcOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCpcOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCpcOperationCompleted;
        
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
        
        public CpcService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLCpcService;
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
        
        public event getCpcByCpcIdCompletedEventHandler getCpcByCpcIdCompleted;
        
        public event addCpcCompletedEventHandler addCpcCompleted;
        
        public event updateCpcCompletedEventHandler updateCpcCompleted;
        
        public event deleteCpcCompletedEventHandler deleteCpcCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcService/getCpcByCpcId", RequestElementName="getCpcByCpcIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getCpcByCpcIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcType[] getCpcByCpcId([System.Xml.Serialization.XmlElementAttribute("cpcIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcIds, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int getTemp, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool getTempSpecified) {
            object[] results = this.Invoke("getCpcByCpcId", new object[] {
                        cpcIds,
                        getTemp,
                        getTempSpecified});
            return ((CpcType[])(results[0]));
        }
        
        public void getCpcByCpcIdAsync(long[] cpcIds, int getTemp, bool getTempSpecified) {
            this.getCpcByCpcIdAsync(cpcIds, getTemp, getTempSpecified, null);
        }
        
        public void getCpcByCpcIdAsync(long[] cpcIds, int getTemp, bool getTempSpecified, object userState) {
            if ((this.getCpcByCpcIdOperationCompleted == null)) {
                this.getCpcByCpcIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCpcByCpcIdOperationCompleted);
            }
            this.InvokeAsync("getCpcByCpcId", new object[] {
                        cpcIds,
                        getTemp,
                        getTempSpecified}, this.getCpcByCpcIdOperationCompleted, userState);
        }
        
        private void OngetCpcByCpcIdOperationCompleted(object arg) {
            if ((this.getCpcByCpcIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCpcByCpcIdCompleted(this, new getCpcByCpcIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcService/addCpc", RequestElementName="addCpcRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="addCpcResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCpc([System.Xml.Serialization.XmlElementAttribute("cpcTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcType[] cpcTypes) {
            object[] results = this.Invoke("addCpc", new object[] {
                        cpcTypes});
            cpcTypes = ((CpcType[])(results[0]));
        }
        
        public void addCpcAsync(CpcType[] cpcTypes) {
            this.addCpcAsync(cpcTypes, null);
        }
        
        public void addCpcAsync(CpcType[] cpcTypes, object userState) {
            if ((this.addCpcOperationCompleted == null)) {
                this.addCpcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCpcOperationCompleted);
            }
            this.InvokeAsync("addCpc", new object[] {
                        cpcTypes}, this.addCpcOperationCompleted, userState);
        }
        
        private void OnaddCpcOperationCompleted(object arg) {
            if ((this.addCpcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCpcCompleted(this, new addCpcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcService/updateCpc", RequestElementName="updateCpcRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="updateCpcResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateCpc([System.Xml.Serialization.XmlElementAttribute("cpcTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcType[] cpcTypes) {
            object[] results = this.Invoke("updateCpc", new object[] {
                        cpcTypes});
            cpcTypes = ((CpcType[])(results[0]));
        }
        
        public void updateCpcAsync(CpcType[] cpcTypes) {
            this.updateCpcAsync(cpcTypes, null);
        }
        
        public void updateCpcAsync(CpcType[] cpcTypes, object userState) {
            if ((this.updateCpcOperationCompleted == null)) {
                this.updateCpcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCpcOperationCompleted);
            }
            this.InvokeAsync("updateCpc", new object[] {
                        cpcTypes}, this.updateCpcOperationCompleted, userState);
        }
        
        private void OnupdateCpcOperationCompleted(object arg) {
            if ((this.updateCpcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCpcCompleted(this, new updateCpcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcService/deleteCpc", RequestElementName="deleteCpcRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="deleteCpcResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCpc([System.Xml.Serialization.XmlElementAttribute("cpcIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcIds) {
            object[] results = this.Invoke("deleteCpc", new object[] {
                        cpcIds});
        }
        
        public void deleteCpcAsync(long[] cpcIds) {
            this.deleteCpcAsync(cpcIds, null);
        }
        
        public void deleteCpcAsync(long[] cpcIds, object userState) {
            if ((this.deleteCpcOperationCompleted == null)) {
                this.deleteCpcOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCpcOperationCompleted);
            }
            this.InvokeAsync("deleteCpc", new object[] {
                        cpcIds}, this.deleteCpcOperationCompleted, userState);
        }
        
        private void OndeleteCpcOperationCompleted(object arg) {
            if ((this.deleteCpcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCpcCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getCpcByCpcIdCompletedEventHandler(object sender, getCpcByCpcIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCpcByCpcIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCpcByCpcIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addCpcCompletedEventHandler(object sender, addCpcCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addCpcCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal addCpcCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcType[] cpcTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void updateCpcCompletedEventHandler(object sender, updateCpcCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateCpcCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateCpcCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcType[] cpcTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void deleteCpcCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
