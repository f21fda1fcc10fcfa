using System.CodeDom.Compiler;

namespace MemWord.PCWeb {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SoapTypeAttribute(Namespace="urn:pcweb")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ResSingleFlashPrm2 {
        
        private FlashPrm2 singleDataField;
        
        private string messageField;
        
        private bool resultField;
        
        /// <remarks/>
        public FlashPrm2 SingleData {
            get {
                return this.singleDataField;
            }
            set {
                this.singleDataField = value;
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
        public bool Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
