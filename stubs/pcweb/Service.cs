using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PcWeb
{
    /// <summary>The operations, answered from the data; every call but the first two needs the user's session.</summary>
    public partial class PcWebServer
    {
        // The proxy type each operation returns, for its error answers.
        static readonly Dictionary<string, string> Returns = new Dictionary<string, string>
        {
            { "GetBookList", "ResArrayBookInfo" },
        };

        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();

        XElement Call(string operation, Dictionary<string, object> args)
        {
            if (operation == "CheckSoftUpdate")
            {
                return CheckSoftUpdate((string)args["softversion"]);
            }
            if (operation == "Login")
            {
                return Login((Dictionary<string, object>)args["user"]);
            }
            string type;
            if (!Returns.TryGetValue(operation, out type))
            {
                type = "ResSingleString";
            }
            string uid = args.ContainsKey("uid") ? (string)args["uid"] : null;
            string given;
            XElement user = data.Elements("user").FirstOrDefault(u => (string)u.Attribute("uid") == uid);
            if (user == null || !sessions.TryGetValue(uid, out given) || !args.ContainsKey("sessionid") || (string)args["sessionid"] != given)
            {
                return Fail(type, "您尚未登录或登录已过期，请重新登录");
            }
            XElement book = user.Elements("book").FirstOrDefault(b => args.ContainsKey("bookid") && (string)b.Attribute("id") == (string)args["bookid"]);
            if (args.ContainsKey("bookid") && book == null)
            {
                return Fail(type, "没有这本课本");
            }
            switch (operation)
            {
                case "GetBookList":
                    return Soap.Struct("ResArrayBookInfo", "ArrayData", Soap.Array("BookInfo", user.Elements("book").Select(b =>
                        Soap.Struct("BookInfo", "bookid", (string)b.Attribute("id"), "bookname", (string)b.Attribute("name")))),
                        "Message", "", "Result", true);
                case "DeleteBook":
                    book.Remove();
                    return Done("");
            }
            return Fail(type, "不支持的操作：" + operation);
        }

        static XElement Fail(string type, string message)
        {
            return Soap.Struct(type, "Message", message, "Result", false);
        }

        static XElement Done(string value)
        {
            return Soap.Struct("ResSingleString", "SingleData", value, "Message", "", "Result", true);
        }

        /// <summary>A new session for the user whose name and password fit.</summary>
        XElement Login(Dictionary<string, object> given)
        {
            XElement user = data.Elements("user").FirstOrDefault(u =>
                (string)u.Attribute("username") == (string)given["username"] && (string)u.Attribute("password") == (string)given["password"]);
            if (user == null)
            {
                return Soap.Struct("ResLogin", "Message", "用户名或密码错误", "Result", false);
            }
            string uid = (string)user.Attribute("uid");
            sessions[uid] = Guid.NewGuid().ToString("N");
            return Soap.Struct("ResLogin", "uid", uid, "session", sessions[uid], "Message", "", "Result", true);
        }
    }
}
