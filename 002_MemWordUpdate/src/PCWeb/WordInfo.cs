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
    public class WordInfo {
        
        private string wordidField;
        
        private string isstudiedField;
        
        private string wordField;
        
        private string timediffField;
        
        private string totalpageField;
        
        private string lasttimeField;
        
        private string levelField;
        
        /// <remarks/>
        [SoapElementAttribute(DataType="integer")]
        public string wordid {
            get {
                return this.wordidField;
            }
            set {
                this.wordidField = value;
            }
        }
        
        /// <remarks/>
        public string isstudied {
            get {
                return this.isstudiedField;
            }
            set {
                this.isstudiedField = value;
            }
        }
        
        /// <remarks/>
        public string word {
            get {
                return this.wordField;
            }
            set {
                this.wordField = value;
            }
        }
        
        /// <remarks/>
        [SoapElementAttribute(DataType="integer")]
        public string timediff {
            get {
                return this.timediffField;
            }
            set {
                this.timediffField = value;
            }
        }
        
        /// <remarks/>
        [SoapElementAttribute(DataType="integer")]
        public string totalpage {
            get {
                return this.totalpageField;
            }
            set {
                this.totalpageField = value;
            }
        }
        
        /// <remarks/>
        [SoapElementAttribute(DataType="integer")]
        public string lasttime {
            get {
                return this.lasttimeField;
            }
            set {
                this.lasttimeField = value;
            }
        }
        
        /// <remarks/>
        public string level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
    }
}
