// Stand-in for the product's web service (SOAP 1.1 RPC/encoded, urn:pcweb), which can't be had.
// It answers the operations that the programs call from its own data file, keeping its state
// while it runs, and serves the files in its files/ folder (update packages, word recordings)
// over HTTP GET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace PcWeb
{
    public partial class PcWebServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string filesDir;
        readonly XElement data;
        readonly DateTime started = DateTime.Now;
        string baseUrl;

        /// <param name="prefix">where it listens, such as http://localhost:8731/</param>
        /// <param name="dataFile">its data (pcweb.xml)</param>
        /// <param name="files">the folder it serves over GET</param>
        public PcWebServer(string prefix, string dataFile, string files)
        {
            listener.Prefixes.Add(prefix);
            data = XElement.Load(dataFile);
            filesDir = files;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                if (context.Request.HttpMethod == "GET")
                {
                    SendFile(context.Request.Url.AbsolutePath, response);
                    return;
                }
                XDocument request = XDocument.Load(context.Request.InputStream);
                Dictionary<string, object> args;
                string operation = Soap.ReadCall(request, out args);
                XElement result;
                lock (data)
                {
                    baseUrl = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/files/";
                    result = Call(operation, args);
                }
                MemoryStream body = new MemoryStream();
                Soap.Response(operation, result).Save(body);
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = body.Length;
                body.WriteTo(response.OutputStream);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        void SendFile(string path, HttpListenerResponse response)
        {
            string file = Path.Combine(filesDir, Uri.UnescapeDataString(path.Substring("/files/".Length)));
            if (!path.StartsWith("/files/") || path.Contains("..") || !File.Exists(file))
            {
                response.StatusCode = 404;
                return;
            }
            byte[] content = File.ReadAllBytes(file);
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
        }

        /// <summary>
        /// Up to date, a patch for an older version of the latest major version, or the full
        /// installer for anything older; a version it can't read is refused.
        /// </summary>
        XElement CheckSoftUpdate(string softversion)
        {
            XElement update = data.Element("update");
            Version latest = new Version((string)update.Attribute("latest"));
            Version current;
            if (!Version.TryParse(softversion, out current))
            {
                return Soap.Struct("UpdateResponse", "Message", "无法识别的版本号：" + softversion, "Result", false);
            }
            string bupdate = current < latest ? "1" : "0";
            bool patch = current.Major == latest.Major;
            string file = bupdate == "0" ? "" : (string)update.Attribute(patch ? "patch" : "setup");
            return Soap.Struct("UpdateResponse",
                "bupdate", bupdate,
                "downurl", file == "" ? "" : baseUrl + file,
                "Message", "",
                "newversion", latest.ToString(),
                "Result", true,
                "updatetype", bupdate == "0" ? "0" : patch ? "1" : "2");
        }
    }
}
