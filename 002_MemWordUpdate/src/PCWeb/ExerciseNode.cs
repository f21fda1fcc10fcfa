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
    public class ExerciseNode {
        
        private string questionField;
        
        private string optionAField;
        
        private string optionBField;
        
        private string optionCField;
        
        private string rightField;
        
        /// <remarks/>
        public string question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
        
        /// <remarks/>
        public string optionA {
            get {
                return this.optionAField;
            }
            set {
                this.optionAField = value;
            }
        }
        
        /// <remarks/>
        public string optionB {
            get {
                return this.optionBField;
            }
            set {
                this.optionBField = value;
            }
        }
        
        /// <remarks/>
        public string optionC {
            get {
                return this.optionCField;
            }
            set {
                this.optionCField = value;
            }
        }
        
        /// <remarks/>
        public string right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
    }
}
