namespace RENNOTIA.API.Melrorix.CpcGrpService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="CpcGrpServiceSOAP", Namespace="https://api.melrorix.com/sem/sms/v1")]
    public partial class CpcGrpService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderValueField;
        
        private ResHeader resHeaderValueField;
        
        private System.Threading.SendOrPostCallback getCpcGrpByCpcGrpIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addCpcGrpOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateCpcGrpOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCpcGrpOperationCompleted;
        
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
        
        public CpcGrpService() {
            this.Url = RENNOTIA.API.Melrorix.MyConfig.URLCpcGrpService;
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
        
        public event getCpcGrpByCpcGrpIdCompletedEventHandler getCpcGrpByCpcGrpIdCompleted;
        
        public event addCpcGrpCompletedEventHandler addCpcGrpCompleted;
        
        public event updateCpcGrpCompletedEventHandler updateCpcGrpCompleted;
        
        public event deleteCpcGrpCompletedEventHandler deleteCpcGrpCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcGrpService/getCpcGrpByCpcGrpId", RequestElementName="getCpcGrpByCpcGrpIdRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="getCpcGrpByCpcGrpIdResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("cpcGrpTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CpcGrpType[] getCpcGrpByCpcGrpId([System.Xml.Serialization.XmlElementAttribute("cpcGrpIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcGrpIds) {
            object[] results = this.Invoke("getCpcGrpByCpcGrpId", new object[] {
                        cpcGrpIds});
            return ((CpcGrpType[])(results[0]));
        }
        
        public void getCpcGrpByCpcGrpIdAsync(long[] cpcGrpIds) {
            this.getCpcGrpByCpcGrpIdAsync(cpcGrpIds, null);
        }
        
        public void getCpcGrpByCpcGrpIdAsync(long[] cpcGrpIds, object userState) {
            if ((this.getCpcGrpByCpcGrpIdOperationCompleted == null)) {
                this.getCpcGrpByCpcGrpIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCpcGrpByCpcGrpIdOperationCompleted);
            }
            this.InvokeAsync("getCpcGrpByCpcGrpId", new object[] {
                        cpcGrpIds}, this.getCpcGrpByCpcGrpIdOperationCompleted, userState);
        }
        
        private void OngetCpcGrpByCpcGrpIdOperationCompleted(object arg) {
            if ((this.getCpcGrpByCpcGrpIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCpcGrpByCpcGrpIdCompleted(this, new getCpcGrpByCpcGrpIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcGrpService/addCpcGrp", RequestElementName="addCpcGrpRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="addCpcGrpResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addCpcGrp([System.Xml.Serialization.XmlElementAttribute("cpcGrpTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcGrpType[] cpcGrpTypes) {
            object[] results = this.Invoke("addCpcGrp", new object[] {
                        cpcGrpTypes});
            cpcGrpTypes = ((CpcGrpType[])(results[0]));
        }
        
        public void addCpcGrpAsync(CpcGrpType[] cpcGrpTypes) {
            this.addCpcGrpAsync(cpcGrpTypes, null);
        }
        
        public void addCpcGrpAsync(CpcGrpType[] cpcGrpTypes, object userState) {
            if ((this.addCpcGrpOperationCompleted == null)) {
                this.addCpcGrpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCpcGrpOperationCompleted);
            }
            this.InvokeAsync("addCpcGrp", new object[] {
                        cpcGrpTypes}, this.addCpcGrpOperationCompleted, userState);
        }
        
        private void OnaddCpcGrpOperationCompleted(object arg) {
            if ((this.addCpcGrpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCpcGrpCompleted(this, new addCpcGrpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcGrpService/updateCpcGrp", RequestElementName="updateCpcGrpRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="updateCpcGrpResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateCpcGrp([System.Xml.Serialization.XmlElementAttribute("cpcGrpTypes", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref CpcGrpType[] cpcGrpTypes) {
            object[] results = this.Invoke("updateCpcGrp", new object[] {
                        cpcGrpTypes});
            cpcGrpTypes = ((CpcGrpType[])(results[0]));
        }
        
        public void updateCpcGrpAsync(CpcGrpType[] cpcGrpTypes) {
            this.updateCpcGrpAsync(cpcGrpTypes, null);
        }
        
        public void updateCpcGrpAsync(CpcGrpType[] cpcGrpTypes, object userState) {
            if ((this.updateCpcGrpOperationCompleted == null)) {
                this.updateCpcGrpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateCpcGrpOperationCompleted);
            }
            this.InvokeAsync("updateCpcGrp", new object[] {
                        cpcGrpTypes}, this.updateCpcGrpOperationCompleted, userState);
        }
        
        private void OnupdateCpcGrpOperationCompleted(object arg) {
            if ((this.updateCpcGrpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCpcGrpCompleted(this, new updateCpcGrpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ResHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.melrorix.com/sem/sms/v1/CpcGrpService/deleteCpcGrp", RequestElementName="deleteCpcGrpRequest", RequestNamespace="https://api.melrorix.com/sem/sms/v1", ResponseElementName="deleteCpcGrpResponse", ResponseNamespace="https://api.melrorix.com/sem/sms/v1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteCpcGrp([System.Xml.Serialization.XmlElementAttribute("cpcGrpIds", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long[] cpcGrpIds) {
            object[] results = this.Invoke("deleteCpcGrp", new object[] {
                        cpcGrpIds});
        }
        
        public void deleteCpcGrpAsync(long[] cpcGrpIds) {
            this.deleteCpcGrpAsync(cpcGrpIds, null);
        }
        
        public void deleteCpcGrpAsync(long[] cpcGrpIds, object userState) {
            if ((this.deleteCpcGrpOperationCompleted == null)) {
                this.deleteCpcGrpOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCpcGrpOperationCompleted);
            }
            this.InvokeAsync("deleteCpcGrp", new object[] {
                        cpcGrpIds}, this.deleteCpcGrpOperationCompleted, userState);
        }
        
        private void OndeleteCpcGrpOperationCompleted(object arg) {
            if ((this.deleteCpcGrpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCpcGrpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public delegate void getCpcGrpByCpcGrpIdCompletedEventHandler(object sender, getCpcGrpByCpcGrpIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getCpcGrpByCpcGrpIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCpcGrpByCpcGrpIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcGrpType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcGrpType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addCpcGrpCompletedEventHandler(object sender, addCpcGrpCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addCpcGrpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal addCpcGrpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcGrpType[] cpcGrpTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcGrpType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void updateCpcGrpCompletedEventHandler(object sender, updateCpcGrpCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class updateCpcGrpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal updateCpcGrpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CpcGrpType[] cpcGrpTypes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CpcGrpType[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void deleteCpcGrpCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
