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
    public class FlashPrm2 {
        
        private string paramField;
        
        private string flashurlField;
        
        private FlashPrm[] flaparamField;
        
        /// <remarks/>
        public string param {
            get {
                return this.paramField;
            }
            set {
                this.paramField = value;
            }
        }
        
        /// <remarks/>
        public string flashurl {
            get {
                return this.flashurlField;
            }
            set {
                this.flashurlField = value;
            }
        }
        
        /// <remarks/>
        public FlashPrm[] flaparam {
            get {
                return this.flaparamField;
            }
            set {
                this.flaparamField = value;
            }
        }
    }
}
