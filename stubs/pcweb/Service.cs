// Part of the stand-in for the product's web service (see PcWebServer.cs), which can't be had.
using System;
using System.Collections.Generic;
using System.Globalization;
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
            { "GetWordInfoList", "ResArrayWordInfo" },
            { "GetWordDataList", "ResArrayWordData" },
            { "QueryWordData", "ResSingleWordData" },
            { "GetBookSetup", "ResSingleBookSetup" },
            { "GetFlashPrm2", "ResSingleFlashPrm2" },
            { "GetScanFlashPrm", "ResSingleFlashPrm2" },
        };

        // A book's settings: the user's choices that SetBookSetup keeps and ClearStudy resets.
        static readonly string[] Settings = { "pernum", "wordorder", "isscan", "isspell", "islisten", "scanhave", "spellhave", "listenhave", "sqtimer" };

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
            // SetBookSetup names its book inside the settings it sends.
            Dictionary<string, object> sent = args.ContainsKey("book") ? (Dictionary<string, object>)args["book"] : args;
            XElement book = user.Elements("book").FirstOrDefault(b => sent.ContainsKey("bookid") && (string)b.Attribute("id") == (string)sent["bookid"]);
            if (sent.ContainsKey("bookid") && book == null)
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
                case "GetWordInfoList":
                    return WordInfoList(book, (string)args["isstudied"] == "1", int.Parse((string)args["perpage"]), int.Parse((string)args["page"]),
                        (string)args["firstday"], (string)args["lastday"]);
                case "GetWordDataList":
                    string ids = ((string)args["wordidlist"]).Split('&').First(p => p.StartsWith("id=")).Substring(3);
                    return Soap.Struct("ResArrayWordData", "ArrayData", Soap.Array("WordData", ids.Split('|').Select(id =>
                        book.Elements("w").FirstOrDefault(w => (string)w.Attribute("id") == id)).Where(w => w != null).Select(WordData)),
                        "Message", "", "Result", true);
                case "QueryWordData":
                    XElement found = book.Elements("w").FirstOrDefault(w => (string)w.Attribute("word") == (string)args["word"]);
                    return found == null ? Fail(type, "课本中没有这个单词")
                        : Soap.Struct("ResSingleWordData", "SingleData", WordData(found), "Message", "", "Result", true);
                case "GetBookSetup":
                    return Soap.Struct("ResSingleBookSetup", "SingleData", Soap.Struct("BookSetup", new object[] {
                        "bookid", (string)book.Attribute("id"), "count", book.Elements("w").Count().ToString(), "type", (string)book.Attribute("type") }
                        .Concat(Settings.SelectMany(a => new object[] { a, (string)book.Attribute(a) })).ToArray()),
                        "Message", "", "Result", true);
                case "SetBookSetup":
                    foreach (string a in Settings.Where(a => sent.ContainsKey(a) && sent[a] != null))
                    {
                        book.SetAttributeValue(a, (string)sent[a]);
                    }
                    return Done("");
                case "ClearStudy":
                    foreach (XElement w in book.Elements("w"))
                    {
                        w.SetAttributeValue("last", null);
                        w.SetAttributeValue("level", null);
                    }
                    foreach (string a in Settings)
                    {
                        book.SetAttributeValue(a, (string)data.Element("defaults").Attribute(a));
                    }
                    return Done("");
                case "GetFlashPrm2":
                    return FlashPrm2("learn", string.Format("uid={0}&bookid={1}&sessionid={2}", uid, args["bookid"], given),
                        "bookname", (string)book.Attribute("name"), "count", book.Elements("w").Count().ToString(),
                        "studied", book.Elements("w").Count(w => w.Attribute("last") != null).ToString(), "pernum", (string)book.Attribute("pernum"),
                        "isscan", (string)book.Attribute("isscan"), "isspell", (string)book.Attribute("isspell"), "islisten", (string)book.Attribute("islisten"));
                case "GetScanFlashPrm":
                    IEnumerable<string> scan = book.Elements("w").Where(w => (string)args["scope"] != "1" || w.Attribute("last") != null).Select(w => (string)w.Attribute("word"));
                    string order = (string)args["wordorder"];
                    scan = order == "1" ? scan.OrderBy(w => w, StringComparer.Ordinal) : order == "2" ? scan.OrderByDescending(w => w, StringComparer.Ordinal) : scan;
                    return FlashPrm2("scan", string.Format("bookid={0}&scope={1}&wordorder={2}&scanhave={3}&sqtimer={4}", args["bookid"], args["scope"], order, args["scanhave"], args["sqtimer"]),
                        "bookname", (string)book.Attribute("name"), "words", string.Join("|", scan));
                case "SelfBookAddWord":
                case "SelfBookModifyWord":
                    return SelfBookWord(book, operation == "SelfBookAddWord", args);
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

        /// <summary>When the word was last studied, or null: a date, or seconds before the server started.</summary>
        DateTime? LastStudy(XElement w)
        {
            string last = (string)w.Attribute("last");
            double ago;
            if (last == null)
            {
                return null;
            }
            return double.TryParse(last, NumberStyles.Float, CultureInfo.InvariantCulture, out ago) ? started.AddSeconds(-ago) : DateTime.Parse(last, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One page of the book's words, or of its studied words last studied from firstday to
        /// lastday (yyyy-MM-dd, either may be empty); none gives no array.
        /// </summary>
        XElement WordInfoList(XElement book, bool studied, int perpage, int page, string firstday, string lastday)
        {
            DateTime from = firstday == "" ? DateTime.MinValue : DateTime.Parse(firstday, CultureInfo.InvariantCulture);
            DateTime to = lastday == "" ? DateTime.MaxValue : DateTime.Parse(lastday, CultureInfo.InvariantCulture).AddDays(1);
            List<XElement> words = book.Elements("w").Where(w => !studied || (LastStudy(w) >= from && LastStudy(w) < to)).ToList();
            perpage = Math.Max(1, perpage);
            int totalpage = (words.Count + perpage - 1) / perpage;
            List<XElement> rows = words.Skip((Math.Min(Math.Max(1, page), totalpage) - 1) * perpage).Take(perpage).Select(w =>
            {
                DateTime? last = LastStudy(w);
                return Soap.Struct("WordInfo",
                    "wordid", int.Parse((string)w.Attribute("id")),
                    "isstudied", last == null ? "否" : "是",
                    "word", (string)w.Attribute("word"),
                    "timediff", last == null ? 0 : (int)(DateTime.Now - last.Value).TotalSeconds,
                    "totalpage", totalpage,
                    "lasttime", last == null ? 0 : (long)(last.Value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds,
                    "level", (string)w.Attribute("level") ?? "");
            }).ToList();
            return Soap.Struct("ResArrayWordInfo", "ArrayData", rows.Count == 0 ? null : Soap.Array("WordInfo", rows), "Message", "", "Result", true);
        }

        /// <summary>The named movie of the data's flash element, its parameters and its variables.</summary>
        XElement FlashPrm2(string movie, string param, params string[] vars)
        {
            List<XElement> flaparam = new List<XElement>();
            for (int i = 0; i < vars.Length; i += 2)
            {
                flaparam.Add(Soap.Struct("FlashPrm", "param", vars[i], "values", vars[i + 1]));
            }
            return Soap.Struct("ResSingleFlashPrm2", "SingleData", Soap.Struct("FlashPrm2",
                "param", param, "flashurl", baseUrl + (string)data.Element("flash").Attribute(movie), "flaparam", Soap.Array("FlashPrm", flaparam)),
                "Message", "", "Result", true);
        }

        XElement WordData(XElement w)
        {
            string mp3 = (string)w.Attribute("mp3");
            return Soap.Struct("WordData",
                "wordid", int.Parse((string)w.Attribute("id")),
                "word", (string)w.Attribute("word"),
                "mp3url", mp3 == null ? "" : baseUrl + "mp3/" + mp3,
                "Ephonetic", (string)w.Attribute("ep"),
                "Aphonetic", (string)w.Attribute("ap") ?? (string)w.Attribute("ep"),
                "mean", (string)w.Attribute("mean"),
                "help", "");
        }

        /// <summary>Adds a word to the self-made book ("-2") or changes one of its words.</summary>
        XElement SelfBookWord(XElement book, bool add, Dictionary<string, object> args)
        {
            string word = ((string)args["word"] ?? "").Trim();
            XElement w = book.Elements("w").FirstOrDefault(e => (string)e.Attribute("word") == word);
            if ((string)book.Attribute("id") != "-2")
            {
                return Fail("ResSingleString", "只能修改生词本中的单词");
            }
            if (word == "")
            {
                return Fail("ResSingleString", "单词不能为空");
            }
            if (add == (w != null))
            {
                return Fail("ResSingleString", add ? "生词本中已有这个单词" : "生词本中没有这个单词");
            }
            if (add)
            {
                int id = data.Descendants("w").Max(e => (int)e.Attribute("id")) + 1;
                w = new XElement("w", new XAttribute("id", id), new XAttribute("word", word));
                book.Add(w);
            }
            w.SetAttributeValue("ep", (string)args["Ephonetic"]);
            w.SetAttributeValue("ap", (string)args["Aphonetic"]);
            w.SetAttributeValue("mean", (string)args["mean"]);
            return Done((string)w.Attribute("id"));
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
