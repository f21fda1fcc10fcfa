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
    public class ResArrayDictOnline {
        
        private DictOnline[] ArrayDataField;
        
        private string MessageField;
        
        private bool ResultField;
        
        /// <remarks/>
        public DictOnline[] ArrayData {
            get {
                return this.ArrayDataField;
            }
            set {
                this.ArrayDataField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        /// <remarks/>
        public bool Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
