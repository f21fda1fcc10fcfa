namespace MemWord.PCWeb {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="pcclassBinding", Namespace="urn:pcweb")]
    [SoapIncludeAttribute(typeof(ExerciseNode))]
    [SoapIncludeAttribute(typeof(GameInfo))]
    [SoapIncludeAttribute(typeof(FlashPrm))]
    [SoapIncludeAttribute(typeof(WordInfo))]
    [SoapIncludeAttribute(typeof(DictOnline))]
    public class pcclassBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getuseridOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private getuseridCompletedEventHandler getuseridCompletedHandler;

        
        /// <remarks/>
        public pcclassBinding() {
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event getuseridCompletedEventHandler getuseridCompleted
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.getuseridCompletedHandler += value; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.getuseridCompletedHandler -= value; }
        }

        /// <remarks/>
        [SoapRpcMethodAttribute("urn:pcclassAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: SoapElementAttribute("getuseridReturn")]
        public string getuserid(string userid) {
            object[] results = this.Invoke("getuserid", new object[] {
                        userid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getuseridAsync(string userid) {
            this.getuseridAsync(userid, null);
        }
        
        /// <remarks/>
        public void getuseridAsync(string userid, object userState) {
            if ((this.getuseridOperationCompleted == null)) {
                this.getuseridOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetuseridOperationCompleted);
            }
            this.InvokeAsync("getuserid", new object[] {
                        userid}, this.getuseridOperationCompleted, userState);
        }
        
        private void OngetuseridOperationCompleted(object arg) {
            if ((this.getuseridCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getuseridCompletedHandler(this, new getuseridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
