namespace MemWord.PCWeb {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PcServerBinding", Namespace="urn:pcweb")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DictOnline))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ExerciseNode))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FlashPrm))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GameInfo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(WordInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public class PcServerBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckSoftUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearStudyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookListCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookSetupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDictOnlineListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExerciseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlashPrmOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlashPrm2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGameListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanFlashPrmOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWordDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWordDataListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWordInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryWordDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScanResetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelfBookAddWordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelfBookDeleteWordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelfBookImportWordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelfBookModifyWordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBookSetupOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public PcServerBinding() {
            this.Url = global::MemWord_Update.Properties.Settings.Default.BeldeTia_PCweb_pcwebService;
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
        
        /// <remarks/>
        public event CheckSoftUpdateCompletedEventHandler CheckSoftUpdateCompleted;
        
        /// <remarks/>
        public event CheckUpdateCompletedEventHandler CheckUpdateCompleted;
        
        /// <remarks/>
        public event CheckUserCompletedEventHandler CheckUserCompleted;
        
        /// <remarks/>
        public event ClearStudyCompletedEventHandler ClearStudyCompleted;
        
        /// <remarks/>
        public event DeleteBookCompletedEventHandler DeleteBookCompleted;
        
        /// <remarks/>
        public event GetBookInfoCompletedEventHandler GetBookInfoCompleted;
        
        /// <remarks/>
        public event GetBookListCompletedEventHandler GetBookListCompleted;
        
        /// <remarks/>
        public event GetBookListCountCompletedEventHandler GetBookListCountCompleted;
        
        /// <remarks/>
        public event GetBookSetupCompletedEventHandler GetBookSetupCompleted;
        
        /// <remarks/>
        public event GetDictOnlineListCompletedEventHandler GetDictOnlineListCompleted;
        
        /// <remarks/>
        public event GetExerciseCompletedEventHandler GetExerciseCompleted;
        
        /// <remarks/>
        public event GetFlashPrmCompletedEventHandler GetFlashPrmCompleted;
        
        /// <remarks/>
        public event GetFlashPrm2CompletedEventHandler GetFlashPrm2Completed;
        
        /// <remarks/>
        public event GetGameListCompletedEventHandler GetGameListCompleted;
        
        /// <remarks/>
        public event GetScanFlashPrmCompletedEventHandler GetScanFlashPrmCompleted;
        
        /// <remarks/>
        public event GetWordDataCompletedEventHandler GetWordDataCompleted;
        
        /// <remarks/>
        public event GetWordDataListCompletedEventHandler GetWordDataListCompleted;
        
        /// <remarks/>
        public event GetWordInfoListCompletedEventHandler GetWordInfoListCompleted;
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted;
        
        /// <remarks/>
        public event QueryWordDataCompletedEventHandler QueryWordDataCompleted;
        
        /// <remarks/>
        public event ScanResetCompletedEventHandler ScanResetCompleted;
        
        /// <remarks/>
        public event SelfBookAddWordCompletedEventHandler SelfBookAddWordCompleted;
        
        /// <remarks/>
        public event SelfBookDeleteWordCompletedEventHandler SelfBookDeleteWordCompleted;
        
        /// <remarks/>
        public event SelfBookImportWordCompletedEventHandler SelfBookImportWordCompleted;
        
        /// <remarks/>
        public event SelfBookModifyWordCompletedEventHandler SelfBookModifyWordCompleted;
        
        /// <remarks/>
        public event SetBookSetupCompletedEventHandler SetBookSetupCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("CheckSoftUpdateReturn")]
        public UpdateResponse CheckSoftUpdate(string softversion) {
            object[] results = this.Invoke("CheckSoftUpdate", new object[] {
                        softversion});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CheckSoftUpdateAsync(string softversion) {
            this.CheckSoftUpdateAsync(softversion, null);
        }
        
        /// <remarks/>
        public void CheckSoftUpdateAsync(string softversion, object userState) {
            if ((this.CheckSoftUpdateOperationCompleted == null)) {
                this.CheckSoftUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckSoftUpdateOperationCompleted);
            }
            this.InvokeAsync("CheckSoftUpdate", new object[] {
                        softversion}, this.CheckSoftUpdateOperationCompleted, userState);
        }
        
        private void OnCheckSoftUpdateOperationCompleted(object arg) {
            if ((this.CheckSoftUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckSoftUpdateCompleted(this, new CheckSoftUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("CheckUpdateReturn")]
        public UpdateResponse CheckUpdate(string mainversion, string updateversion, string spversion) {
            object[] results = this.Invoke("CheckUpdate", new object[] {
                        mainversion,
                        updateversion,
                        spversion});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdateAsync(string mainversion, string updateversion, string spversion) {
            this.CheckUpdateAsync(mainversion, updateversion, spversion, null);
        }
        
        /// <remarks/>
        public void CheckUpdateAsync(string mainversion, string updateversion, string spversion, object userState) {
            if ((this.CheckUpdateOperationCompleted == null)) {
                this.CheckUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdateOperationCompleted);
            }
            this.InvokeAsync("CheckUpdate", new object[] {
                        mainversion,
                        updateversion,
                        spversion}, this.CheckUpdateOperationCompleted, userState);
        }
        
        private void OnCheckUpdateOperationCompleted(object arg) {
            if ((this.CheckUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdateCompleted(this, new CheckUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("CheckUserReturn")]
        public string CheckUser(UserInfo user) {
            object[] results = this.Invoke("CheckUser", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserAsync(UserInfo user) {
            this.CheckUserAsync(user, null);
        }
        
        /// <remarks/>
        public void CheckUserAsync(UserInfo user, object userState) {
            if ((this.CheckUserOperationCompleted == null)) {
                this.CheckUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserOperationCompleted);
            }
            this.InvokeAsync("CheckUser", new object[] {
                        user}, this.CheckUserOperationCompleted, userState);
        }
        
        private void OnCheckUserOperationCompleted(object arg) {
            if ((this.CheckUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserCompleted(this, new CheckUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("ClearStudyReturn")]
        public ResSingleString ClearStudy(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("ClearStudy", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void ClearStudyAsync(string uid, string bookid, string sessionid) {
            this.ClearStudyAsync(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void ClearStudyAsync(string uid, string bookid, string sessionid, object userState) {
            if ((this.ClearStudyOperationCompleted == null)) {
                this.ClearStudyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearStudyOperationCompleted);
            }
            this.InvokeAsync("ClearStudy", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.ClearStudyOperationCompleted, userState);
        }
        
        private void OnClearStudyOperationCompleted(object arg) {
            if ((this.ClearStudyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearStudyCompleted(this, new ClearStudyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("DeleteBookReturn")]
        public ResSingleString DeleteBook(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("DeleteBook", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteBookAsync(string uid, string bookid, string sessionid) {
            this.DeleteBookAsync(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void DeleteBookAsync(string uid, string bookid, string sessionid, object userState) {
            if ((this.DeleteBookOperationCompleted == null)) {
                this.DeleteBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteBookOperationCompleted);
            }
            this.InvokeAsync("DeleteBook", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.DeleteBookOperationCompleted, userState);
        }
        
        private void OnDeleteBookOperationCompleted(object arg) {
            if ((this.DeleteBookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteBookCompleted(this, new DeleteBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetBookInfoReturn")]
        public ResSingleBookInfo GetBookInfo(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("GetBookInfo", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResSingleBookInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookInfoAsync(string uid, string bookid, string sessionid) {
            this.GetBookInfoAsync(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetBookInfoAsync(string uid, string bookid, string sessionid, object userState) {
            if ((this.GetBookInfoOperationCompleted == null)) {
                this.GetBookInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookInfoOperationCompleted);
            }
            this.InvokeAsync("GetBookInfo", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.GetBookInfoOperationCompleted, userState);
        }
        
        private void OnGetBookInfoOperationCompleted(object arg) {
            if ((this.GetBookInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookInfoCompleted(this, new GetBookInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetBookListReturn")]
        public ResArrayBookInfo GetBookList(string uid, string sessionid) {
            object[] results = this.Invoke("GetBookList", new object[] {
                        uid,
                        sessionid});
            return ((ResArrayBookInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookListAsync(string uid, string sessionid) {
            this.GetBookListAsync(uid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetBookListAsync(string uid, string sessionid, object userState) {
            if ((this.GetBookListOperationCompleted == null)) {
                this.GetBookListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookListOperationCompleted);
            }
            this.InvokeAsync("GetBookList", new object[] {
                        uid,
                        sessionid}, this.GetBookListOperationCompleted, userState);
        }
        
        private void OnGetBookListOperationCompleted(object arg) {
            if ((this.GetBookListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookListCompleted(this, new GetBookListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetBookListCountReturn")]
        public ResSingleString GetBookListCount(string uid, string sessionid) {
            object[] results = this.Invoke("GetBookListCount", new object[] {
                        uid,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookListCountAsync(string uid, string sessionid) {
            this.GetBookListCountAsync(uid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetBookListCountAsync(string uid, string sessionid, object userState) {
            if ((this.GetBookListCountOperationCompleted == null)) {
                this.GetBookListCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookListCountOperationCompleted);
            }
            this.InvokeAsync("GetBookListCount", new object[] {
                        uid,
                        sessionid}, this.GetBookListCountOperationCompleted, userState);
        }
        
        private void OnGetBookListCountOperationCompleted(object arg) {
            if ((this.GetBookListCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookListCountCompleted(this, new GetBookListCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetBookSetupReturn")]
        public ResSingleBookSetup GetBookSetup(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("GetBookSetup", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResSingleBookSetup)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookSetupAsync(string uid, string bookid, string sessionid) {
            this.GetBookSetupAsync(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetBookSetupAsync(string uid, string bookid, string sessionid, object userState) {
            if ((this.GetBookSetupOperationCompleted == null)) {
                this.GetBookSetupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookSetupOperationCompleted);
            }
            this.InvokeAsync("GetBookSetup", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.GetBookSetupOperationCompleted, userState);
        }
        
        private void OnGetBookSetupOperationCompleted(object arg) {
            if ((this.GetBookSetupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookSetupCompleted(this, new GetBookSetupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetDictOnlineListReturn")]
        public ResArrayDictOnline GetDictOnlineList() {
            object[] results = this.Invoke("GetDictOnlineList", new object[0]);
            return ((ResArrayDictOnline)(results[0]));
        }
        
        /// <remarks/>
        public void GetDictOnlineListAsync() {
            this.GetDictOnlineListAsync(null);
        }
        
        /// <remarks/>
        public void GetDictOnlineListAsync(object userState) {
            if ((this.GetDictOnlineListOperationCompleted == null)) {
                this.GetDictOnlineListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDictOnlineListOperationCompleted);
            }
            this.InvokeAsync("GetDictOnlineList", new object[0], this.GetDictOnlineListOperationCompleted, userState);
        }
        
        private void OnGetDictOnlineListOperationCompleted(object arg) {
            if ((this.GetDictOnlineListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDictOnlineListCompleted(this, new GetDictOnlineListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetExerciseReturn")]
        public ResArrayExerciseNode GetExercise(string uid, string bookid, string isjust, string extype, string questionnum, string sessionid) {
            object[] results = this.Invoke("GetExercise", new object[] {
                        uid,
                        bookid,
                        isjust,
                        extype,
                        questionnum,
                        sessionid});
            return ((ResArrayExerciseNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetExerciseAsync(string uid, string bookid, string isjust, string extype, string questionnum, string sessionid) {
            this.GetExerciseAsync(uid, bookid, isjust, extype, questionnum, sessionid, null);
        }
        
        /// <remarks/>
        public void GetExerciseAsync(string uid, string bookid, string isjust, string extype, string questionnum, string sessionid, object userState) {
            if ((this.GetExerciseOperationCompleted == null)) {
                this.GetExerciseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExerciseOperationCompleted);
            }
            this.InvokeAsync("GetExercise", new object[] {
                        uid,
                        bookid,
                        isjust,
                        extype,
                        questionnum,
                        sessionid}, this.GetExerciseOperationCompleted, userState);
        }
        
        private void OnGetExerciseOperationCompleted(object arg) {
            if ((this.GetExerciseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExerciseCompleted(this, new GetExerciseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetFlashPrmReturn")]
        public ResArrayFlashPrm GetFlashPrm(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("GetFlashPrm", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResArrayFlashPrm)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlashPrmAsync(string uid, string bookid, string sessionid) {
            this.GetFlashPrmAsync(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetFlashPrmAsync(string uid, string bookid, string sessionid, object userState) {
            if ((this.GetFlashPrmOperationCompleted == null)) {
                this.GetFlashPrmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlashPrmOperationCompleted);
            }
            this.InvokeAsync("GetFlashPrm", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.GetFlashPrmOperationCompleted, userState);
        }
        
        private void OnGetFlashPrmOperationCompleted(object arg) {
            if ((this.GetFlashPrmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlashPrmCompleted(this, new GetFlashPrmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetFlashPrm2Return")]
        public ResSingleFlashPrm2 GetFlashPrm2(string uid, string bookid, string sessionid) {
            object[] results = this.Invoke("GetFlashPrm2", new object[] {
                        uid,
                        bookid,
                        sessionid});
            return ((ResSingleFlashPrm2)(results[0]));
        }
        
        /// <remarks/>
        public void GetFlashPrm2Async(string uid, string bookid, string sessionid) {
            this.GetFlashPrm2Async(uid, bookid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetFlashPrm2Async(string uid, string bookid, string sessionid, object userState) {
            if ((this.GetFlashPrm2OperationCompleted == null)) {
                this.GetFlashPrm2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFlashPrm2OperationCompleted);
            }
            this.InvokeAsync("GetFlashPrm2", new object[] {
                        uid,
                        bookid,
                        sessionid}, this.GetFlashPrm2OperationCompleted, userState);
        }
        
        private void OnGetFlashPrm2OperationCompleted(object arg) {
            if ((this.GetFlashPrm2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFlashPrm2Completed(this, new GetFlashPrm2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetGameListReturn")]
        public ResArrayGameInfo GetGameList(string uid, string sessionid) {
            object[] results = this.Invoke("GetGameList", new object[] {
                        uid,
                        sessionid});
            return ((ResArrayGameInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetGameListAsync(string uid, string sessionid) {
            this.GetGameListAsync(uid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetGameListAsync(string uid, string sessionid, object userState) {
            if ((this.GetGameListOperationCompleted == null)) {
                this.GetGameListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGameListOperationCompleted);
            }
            this.InvokeAsync("GetGameList", new object[] {
                        uid,
                        sessionid}, this.GetGameListOperationCompleted, userState);
        }
        
        private void OnGetGameListOperationCompleted(object arg) {
            if ((this.GetGameListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGameListCompleted(this, new GetGameListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetScanFlashPrmReturn")]
        public ResSingleFlashPrm2 GetScanFlashPrm(string uid, string bookid, string scope, string wordorder, string scanhave, string sqtimer, string sessionid) {
            object[] results = this.Invoke("GetScanFlashPrm", new object[] {
                        uid,
                        bookid,
                        scope,
                        wordorder,
                        scanhave,
                        sqtimer,
                        sessionid});
            return ((ResSingleFlashPrm2)(results[0]));
        }
        
        /// <remarks/>
        public void GetScanFlashPrmAsync(string uid, string bookid, string scope, string wordorder, string scanhave, string sqtimer, string sessionid) {
            this.GetScanFlashPrmAsync(uid, bookid, scope, wordorder, scanhave, sqtimer, sessionid, null);
        }
        
        /// <remarks/>
        public void GetScanFlashPrmAsync(string uid, string bookid, string scope, string wordorder, string scanhave, string sqtimer, string sessionid, object userState) {
            if ((this.GetScanFlashPrmOperationCompleted == null)) {
                this.GetScanFlashPrmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScanFlashPrmOperationCompleted);
            }
            this.InvokeAsync("GetScanFlashPrm", new object[] {
                        uid,
                        bookid,
                        scope,
                        wordorder,
                        scanhave,
                        sqtimer,
                        sessionid}, this.GetScanFlashPrmOperationCompleted, userState);
        }
        
        private void OnGetScanFlashPrmOperationCompleted(object arg) {
            if ((this.GetScanFlashPrmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScanFlashPrmCompleted(this, new GetScanFlashPrmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetWordDataReturn")]
        public ResSingleWordData GetWordData(string uid, string bookid, string wordid, string sessionid) {
            object[] results = this.Invoke("GetWordData", new object[] {
                        uid,
                        bookid,
                        wordid,
                        sessionid});
            return ((ResSingleWordData)(results[0]));
        }
        
        /// <remarks/>
        public void GetWordDataAsync(string uid, string bookid, string wordid, string sessionid) {
            this.GetWordDataAsync(uid, bookid, wordid, sessionid, null);
        }
        
        /// <remarks/>
        public void GetWordDataAsync(string uid, string bookid, string wordid, string sessionid, object userState) {
            if ((this.GetWordDataOperationCompleted == null)) {
                this.GetWordDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWordDataOperationCompleted);
            }
            this.InvokeAsync("GetWordData", new object[] {
                        uid,
                        bookid,
                        wordid,
                        sessionid}, this.GetWordDataOperationCompleted, userState);
        }
        
        private void OnGetWordDataOperationCompleted(object arg) {
            if ((this.GetWordDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWordDataCompleted(this, new GetWordDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetWordDataListReturn")]
        public ResArrayWordData GetWordDataList(string uid, string bookid, string wordidlist, string sessionid) {
            object[] results = this.Invoke("GetWordDataList", new object[] {
                        uid,
                        bookid,
                        wordidlist,
                        sessionid});
            return ((ResArrayWordData)(results[0]));
        }
        
        /// <remarks/>
        public void GetWordDataListAsync(string uid, string bookid, string wordidlist, string sessionid) {
            this.GetWordDataListAsync(uid, bookid, wordidlist, sessionid, null);
        }
        
        /// <remarks/>
        public void GetWordDataListAsync(string uid, string bookid, string wordidlist, string sessionid, object userState) {
            if ((this.GetWordDataListOperationCompleted == null)) {
                this.GetWordDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWordDataListOperationCompleted);
            }
            this.InvokeAsync("GetWordDataList", new object[] {
                        uid,
                        bookid,
                        wordidlist,
                        sessionid}, this.GetWordDataListOperationCompleted, userState);
        }
        
        private void OnGetWordDataListOperationCompleted(object arg) {
            if ((this.GetWordDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWordDataListCompleted(this, new GetWordDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetWordInfoListReturn")]
        public ResArrayWordInfo GetWordInfoList(string uid, string bookid, string isstudied, string perpage, string page, string firstday, string lastday, string sessionid) {
            object[] results = this.Invoke("GetWordInfoList", new object[] {
                        uid,
                        bookid,
                        isstudied,
                        perpage,
                        page,
                        firstday,
                        lastday,
                        sessionid});
            return ((ResArrayWordInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetWordInfoListAsync(string uid, string bookid, string isstudied, string perpage, string page, string firstday, string lastday, string sessionid) {
            this.GetWordInfoListAsync(uid, bookid, isstudied, perpage, page, firstday, lastday, sessionid, null);
        }
        
        /// <remarks/>
        public void GetWordInfoListAsync(string uid, string bookid, string isstudied, string perpage, string page, string firstday, string lastday, string sessionid, object userState) {
            if ((this.GetWordInfoListOperationCompleted == null)) {
                this.GetWordInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWordInfoListOperationCompleted);
            }
            this.InvokeAsync("GetWordInfoList", new object[] {
                        uid,
                        bookid,
                        isstudied,
                        perpage,
                        page,
                        firstday,
                        lastday,
                        sessionid}, this.GetWordInfoListOperationCompleted, userState);
        }
        
        private void OnGetWordInfoListOperationCompleted(object arg) {
            if ((this.GetWordInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWordInfoListCompleted(this, new GetWordInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("LoginReturn")]
        public ResLogin Login(UserInfo user) {
            object[] results = this.Invoke("Login", new object[] {
                        user});
            return ((ResLogin)(results[0]));
        }
        
        /// <remarks/>
        public void LoginAsync(UserInfo user) {
            this.LoginAsync(user, null);
        }
        
        /// <remarks/>
        public void LoginAsync(UserInfo user, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        user}, this.LoginOperationCompleted, userState);
        }
        
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("LogoutReturn")]
        public ResSingleString Logout(string uid, string sessionid) {
            object[] results = this.Invoke("Logout", new object[] {
                        uid,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void LogoutAsync(string uid, string sessionid) {
            this.LogoutAsync(uid, sessionid, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(string uid, string sessionid, object userState) {
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            this.InvokeAsync("Logout", new object[] {
                        uid,
                        sessionid}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.LogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("QueryWordDataReturn")]
        public ResSingleWordData QueryWordData(string uid, string bookid, string word, string sessionid) {
            object[] results = this.Invoke("QueryWordData", new object[] {
                        uid,
                        bookid,
                        word,
                        sessionid});
            return ((ResSingleWordData)(results[0]));
        }
        
        /// <remarks/>
        public void QueryWordDataAsync(string uid, string bookid, string word, string sessionid) {
            this.QueryWordDataAsync(uid, bookid, word, sessionid, null);
        }
        
        /// <remarks/>
        public void QueryWordDataAsync(string uid, string bookid, string word, string sessionid, object userState) {
            if ((this.QueryWordDataOperationCompleted == null)) {
                this.QueryWordDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryWordDataOperationCompleted);
            }
            this.InvokeAsync("QueryWordData", new object[] {
                        uid,
                        bookid,
                        word,
                        sessionid}, this.QueryWordDataOperationCompleted, userState);
        }
        
        private void OnQueryWordDataOperationCompleted(object arg) {
            if ((this.QueryWordDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryWordDataCompleted(this, new QueryWordDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("ScanResetReturn")]
        public ResSingleString ScanReset(string uid, string bookid, string lesson_num, string sessionid) {
            object[] results = this.Invoke("ScanReset", new object[] {
                        uid,
                        bookid,
                        lesson_num,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void ScanResetAsync(string uid, string bookid, string lesson_num, string sessionid) {
            this.ScanResetAsync(uid, bookid, lesson_num, sessionid, null);
        }
        
        /// <remarks/>
        public void ScanResetAsync(string uid, string bookid, string lesson_num, string sessionid, object userState) {
            if ((this.ScanResetOperationCompleted == null)) {
                this.ScanResetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanResetOperationCompleted);
            }
            this.InvokeAsync("ScanReset", new object[] {
                        uid,
                        bookid,
                        lesson_num,
                        sessionid}, this.ScanResetOperationCompleted, userState);
        }
        
        private void OnScanResetOperationCompleted(object arg) {
            if ((this.ScanResetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScanResetCompleted(this, new ScanResetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("SelfBookAddWordReturn")]
        public ResSingleString SelfBookAddWord(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid) {
            object[] results = this.Invoke("SelfBookAddWord", new object[] {
                        uid,
                        bookid,
                        word,
                        Aphonetic,
                        Ephonetic,
                        mean,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void SelfBookAddWordAsync(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid) {
            this.SelfBookAddWordAsync(uid, bookid, word, Aphonetic, Ephonetic, mean, sessionid, null);
        }
        
        /// <remarks/>
        public void SelfBookAddWordAsync(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid, object userState) {
            if ((this.SelfBookAddWordOperationCompleted == null)) {
                this.SelfBookAddWordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelfBookAddWordOperationCompleted);
            }
            this.InvokeAsync("SelfBookAddWord", new object[] {
                        uid,
                        bookid,
                        word,
                        Aphonetic,
                        Ephonetic,
                        mean,
                        sessionid}, this.SelfBookAddWordOperationCompleted, userState);
        }
        
        private void OnSelfBookAddWordOperationCompleted(object arg) {
            if ((this.SelfBookAddWordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelfBookAddWordCompleted(this, new SelfBookAddWordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("SelfBookDeleteWordReturn")]
        public ResSingleString SelfBookDeleteWord(string uid, string bookid, string word, string sessionid) {
            object[] results = this.Invoke("SelfBookDeleteWord", new object[] {
                        uid,
                        bookid,
                        word,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void SelfBookDeleteWordAsync(string uid, string bookid, string word, string sessionid) {
            this.SelfBookDeleteWordAsync(uid, bookid, word, sessionid, null);
        }
        
        /// <remarks/>
        public void SelfBookDeleteWordAsync(string uid, string bookid, string word, string sessionid, object userState) {
            if ((this.SelfBookDeleteWordOperationCompleted == null)) {
                this.SelfBookDeleteWordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelfBookDeleteWordOperationCompleted);
            }
            this.InvokeAsync("SelfBookDeleteWord", new object[] {
                        uid,
                        bookid,
                        word,
                        sessionid}, this.SelfBookDeleteWordOperationCompleted, userState);
        }
        
        private void OnSelfBookDeleteWordOperationCompleted(object arg) {
            if ((this.SelfBookDeleteWordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelfBookDeleteWordCompleted(this, new SelfBookDeleteWordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("SelfBookImportWordReturn")]
        public ResSingleString SelfBookImportWord(string uid, string bookid, string wordfile, string type, string sessionid) {
            object[] results = this.Invoke("SelfBookImportWord", new object[] {
                        uid,
                        bookid,
                        wordfile,
                        type,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void SelfBookImportWordAsync(string uid, string bookid, string wordfile, string type, string sessionid) {
            this.SelfBookImportWordAsync(uid, bookid, wordfile, type, sessionid, null);
        }
        
        /// <remarks/>
        public void SelfBookImportWordAsync(string uid, string bookid, string wordfile, string type, string sessionid, object userState) {
            if ((this.SelfBookImportWordOperationCompleted == null)) {
                this.SelfBookImportWordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelfBookImportWordOperationCompleted);
            }
            this.InvokeAsync("SelfBookImportWord", new object[] {
                        uid,
                        bookid,
                        wordfile,
                        type,
                        sessionid}, this.SelfBookImportWordOperationCompleted, userState);
        }
        
        private void OnSelfBookImportWordOperationCompleted(object arg) {
            if ((this.SelfBookImportWordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelfBookImportWordCompleted(this, new SelfBookImportWordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("SelfBookModifyWordReturn")]
        public ResSingleString SelfBookModifyWord(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid) {
            object[] results = this.Invoke("SelfBookModifyWord", new object[] {
                        uid,
                        bookid,
                        word,
                        Aphonetic,
                        Ephonetic,
                        mean,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void SelfBookModifyWordAsync(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid) {
            this.SelfBookModifyWordAsync(uid, bookid, word, Aphonetic, Ephonetic, mean, sessionid, null);
        }
        
        /// <remarks/>
        public void SelfBookModifyWordAsync(string uid, string bookid, string word, string Aphonetic, string Ephonetic, string mean, string sessionid, object userState) {
            if ((this.SelfBookModifyWordOperationCompleted == null)) {
                this.SelfBookModifyWordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelfBookModifyWordOperationCompleted);
            }
            this.InvokeAsync("SelfBookModifyWord", new object[] {
                        uid,
                        bookid,
                        word,
                        Aphonetic,
                        Ephonetic,
                        mean,
                        sessionid}, this.SelfBookModifyWordOperationCompleted, userState);
        }
        
        private void OnSelfBookModifyWordOperationCompleted(object arg) {
            if ((this.SelfBookModifyWordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelfBookModifyWordCompleted(this, new SelfBookModifyWordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:PcServerAction", RequestNamespace="urn:pcweb", ResponseNamespace="urn:pcweb")]
        [return: System.Xml.Serialization.SoapElementAttribute("SetBookSetupReturn")]
        public ResSingleString SetBookSetup(string uid, BookSetup book, string sessionid) {
            object[] results = this.Invoke("SetBookSetup", new object[] {
                        uid,
                        book,
                        sessionid});
            return ((ResSingleString)(results[0]));
        }
        
        /// <remarks/>
        public void SetBookSetupAsync(string uid, BookSetup book, string sessionid) {
            this.SetBookSetupAsync(uid, book, sessionid, null);
        }
        
        /// <remarks/>
        public void SetBookSetupAsync(string uid, BookSetup book, string sessionid, object userState) {
            if ((this.SetBookSetupOperationCompleted == null)) {
                this.SetBookSetupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetBookSetupOperationCompleted);
            }
            this.InvokeAsync("SetBookSetup", new object[] {
                        uid,
                        book,
                        sessionid}, this.SetBookSetupOperationCompleted, userState);
        }
        
        private void OnSetBookSetupOperationCompleted(object arg) {
            if ((this.SetBookSetupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetBookSetupCompleted(this, new SetBookSetupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
