// Part of the stand-in for the product's web service (see PcWebServer.cs), which can't be had.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PcWeb
{
    /// <summary>
    /// SOAP 1.1 RPC/encoded as the proxy speaks it: reads a call's name and its parameters
    /// (following href references), and writes typed answers with xsi:type on every value.
    /// </summary>
    public static class Soap
    {
        public static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Enc = "http://schemas.xmlsoap.org/soap/encoding/";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";
        public static readonly XNamespace Pc = "urn:pcweb";

        /// <summary>The operation's name and its parameters; a struct parameter becomes a dictionary.</summary>
        public static string ReadCall(XDocument request, out Dictionary<string, object> args)
        {
            XElement body = request.Root.Element(Env + "Body");
            XElement call = body.Elements().First();
            args = call.Elements().ToDictionary(e => e.Name.LocalName, e => Value(body, e));
            return call.Name.LocalName;
        }

        static object Value(XElement body, XElement e)
        {
            string href = (string)e.Attribute("href");
            if (href != null)
            {
                e = body.Descendants().First(d => (string)d.Attribute("id") == href.TrimStart('#'));
            }
            if (e.HasElements)
            {
                return e.Elements().ToDictionary(f => f.Name.LocalName, f => (object)f.Value);
            }
            return (string)e.Attribute(Xsi + "nil") == "true" ? null : e.Value;
        }

        /// <summary>A struct of the given proxy type: pairs of field name and value.</summary>
        public static XElement Struct(string type, params object[] fields)
        {
            XElement s = new XElement("s", new XAttribute(Xsi + "type", "ns1:" + type));
            for (int i = 0; i < fields.Length; i += 2)
            {
                s.Add(Field((string)fields[i], fields[i + 1]));
            }
            return s;
        }

        /// <summary>An array of structs of the given type.</summary>
        public static XElement Array(string type, IEnumerable<XElement> items)
        {
            List<XElement> list = items.ToList();
            foreach (XElement item in list)
            {
                item.Name = "item";
            }
            return new XElement("a", new XAttribute(Xsi + "type", "SOAP-ENC:Array"),
                new XAttribute(Enc + "arrayType", "ns1:" + type + "[" + list.Count + "]"), list);
        }

        static XElement Field(string name, object value)
        {
            XElement struc = value as XElement;
            if (struc != null)
            {
                struc.Name = name;
                return struc;
            }
            if (value is bool)
            {
                return new XElement(name, new XAttribute(Xsi + "type", "xsd:boolean"), (bool)value ? "true" : "false");
            }
            if (value is int || value is long)
            {
                return new XElement(name, new XAttribute(Xsi + "type", "xsd:integer"), value);
            }
            if (value == null)
            {
                return new XElement(name, new XAttribute(Xsi + "nil", "true"));
            }
            return new XElement(name, new XAttribute(Xsi + "type", "xsd:string"), value.ToString());
        }

        /// <summary>The response envelope of an operation whose return value is result.</summary>
        public static XDocument Response(string operation, XElement result)
        {
            result.Name = operation + "Return";
            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(Env + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "SOAP-ENV", Env),
                    new XAttribute(XNamespace.Xmlns + "SOAP-ENC", Enc),
                    new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                    new XAttribute(XNamespace.Xmlns + "xsd", Xsd),
                    new XAttribute(XNamespace.Xmlns + "ns1", Pc),
                    new XElement(Env + "Body", new XAttribute(Env + "encodingStyle", Enc),
                        new XElement(Pc + (operation + "Response"), result))));
        }
    }
}
