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
    public class BookSetup {
        
        private string bookidField;
        
        private string countField;
        
        private string pernumField;
        
        private string wordorderField;
        
        private string typeField;
        
        private string isscanField;
        
        private string isspellField;
        
        private string islistenField;
        
        private string scanhaveField;
        
        private string spellhaveField;
        
        private string listenhaveField;
        
        private string sqtimerField;
        
        /// <remarks/>
        public string bookid {
            get {
                return this.bookidField;
            }
            set {
                this.bookidField = value;
            }
        }
        
        /// <remarks/>
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public string pernum {
            get {
                return this.pernumField;
            }
            set {
                this.pernumField = value;
            }
        }
        
        /// <remarks/>
        public string wordorder {
            get {
                return this.wordorderField;
            }
            set {
                this.wordorderField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string isscan {
            get {
                return this.isscanField;
            }
            set {
                this.isscanField = value;
            }
        }
        
        /// <remarks/>
        public string isspell {
            get {
                return this.isspellField;
            }
            set {
                this.isspellField = value;
            }
        }
        
        /// <remarks/>
        public string islisten {
            get {
                return this.islistenField;
            }
            set {
                this.islistenField = value;
            }
        }
        
        /// <remarks/>
        public string scanhave {
            get {
                return this.scanhaveField;
            }
            set {
                this.scanhaveField = value;
            }
        }
        
        /// <remarks/>
        public string spellhave {
            get {
                return this.spellhaveField;
            }
            set {
                this.spellhaveField = value;
            }
        }
        
        /// <remarks/>
        public string listenhave {
            get {
                return this.listenhaveField;
            }
            set {
                this.listenhaveField = value;
            }
        }
        
        /// <remarks/>
        public string sqtimer {
            get {
                return this.sqtimerField;
            }
            set {
                this.sqtimerField = value;
            }
        }
    }
}
