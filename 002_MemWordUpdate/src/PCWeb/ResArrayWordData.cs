using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;

namespace MemWord.PCWeb
{


    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "urn:pcweb")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResArrayWordData
    {

        private WordData[] arrayDataField;

        private string messageField;

        private bool resultField;

        /// <remarks/>
        public WordData[] ArrayData
        {
            get
            {
                return this.arrayDataField;
            }
            set
            {
                this.arrayDataField = value;
            }
        }

        /// <remarks/>
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        public bool Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }
}
