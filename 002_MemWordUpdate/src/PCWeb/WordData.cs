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
    public class WordData {
        /// <remarks/>
        [SoapElementAttribute(DataType="integer")]
        public string wordid {
            get;
            set;
        }   
        /// <remarks/>
        public string word {
            get;
            set;
        }
        
        /// <remarks/>
        public string mp3url {
            get;
            set;
        }
        
        /// <remarks/>
        public string Ephonetic {
            get;
            set;
        }
        
        /// <remarks/>
        public string Aphonetic {
            get;
            set;
        }
        
        /// <remarks/>
        public string mean {
            get;
            set;
        }
        
        /// <remarks/>
        public string help {
            get;
            set;
        }
    }
}
