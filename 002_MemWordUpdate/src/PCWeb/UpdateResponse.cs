namespace MemWord.PCWeb {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="urn:pcweb")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateResponse {
        
        private string bupdateField;
        
        private string downurlField;
        
        private string messageField;
        
        private string newversionField;
        
        private bool resultField;
        
        private string updatetypeField;
        
        /// <remarks/>
        public string bupdate {
            get {
                return this.bupdateField;
            }
            set {
                this.bupdateField = value;
            }
        }
        
        /// <remarks/>
        public string downurl {
            get {
                return this.downurlField;
            }
            set {
                this.downurlField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string newversion {
            get {
                return this.newversionField;
            }
            set {
                this.newversionField = value;
            }
        }
        
        /// <remarks/>
        public bool Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public string updatetype {
            get {
                return this.updatetypeField;
            }
            set {
                this.updatetypeField = value;
            }
        }
    }
}
