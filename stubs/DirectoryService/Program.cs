// Stand-in for the directory and download servers that the program talks to, which can't be had
// here. An HTTP service on this machine; the program reaches it unchanged when started with
// http_proxy=http://127.0.0.1:PORT, since the proxied requests keep their full address.
//   download.example:  .../versions.txt gives the versions list file it was given ("Type,Version,
//                      Link" lines); any other path gives the file of that name from its folder.
//   directory.example: POST /publish keeps the listing in <folder>/listings/<key>.txt, one file a
//                      server, and answers the server's key (a new one unless the listing sends a
//                      key it knows); GET /portcheck?port=N connects to port N on 127.0.0.1 and
//                      answers "open" or "closed".
// Usage: DirectoryService <port> <versions file> <folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DirectoryService
{
    static class Program
    {
        static string _versions;
        static string _folder;

        static void Main(string[] args)
        {
            _versions = args[1];
            _folder = args[2];
            Directory.CreateDirectory(Path.Combine(_folder, "listings"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Directory service on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context)
        {
            Uri url = new Uri(context.Request.RawUrl, UriKind.RelativeOrAbsolute);
            if (!url.IsAbsoluteUri)
                url = context.Request.Url;
            Console.WriteLine(context.Request.HttpMethod + " " + url);
            string name = Path.GetFileName(url.AbsolutePath);

            if (url.Host == "download.example")
            {
                string file = name == "versions.txt" ? _versions : Path.Combine(_folder, name);
                if (File.Exists(file))
                    Send(context, File.ReadAllBytes(file));
                else
                    context.Response.StatusCode = 404;
            }
            else if (url.Host == "directory.example" && name == "publish")
            {
                Dictionary<string, string> listing = ReadForm(new StreamReader(context.Request.InputStream).ReadToEnd());
                string key = listing.ContainsKey("key") ? listing["key"] : "";
                if (key.Length == 0 || !File.Exists(ListingFile(key)))
                    key = Guid.NewGuid().ToString("N");
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> field in listing)
                    if (field.Key != "key")
                        text.AppendLine(field.Key + "=" + field.Value);
                File.WriteAllText(ListingFile(key), text.ToString());
                Send(context, Encoding.UTF8.GetBytes(key));
            }
            else if (url.Host == "directory.example" && name == "portcheck")
            {
                int port = int.Parse(ReadForm(url.Query.TrimStart('?'))["port"]);
                Send(context, Encoding.UTF8.GetBytes(IsOpen(port) ? "open" : "closed"));
            }
            else
                context.Response.StatusCode = 404;
        }

        static string ListingFile(string key)
        {
            return Path.Combine(_folder, "listings", key + ".txt");
        }

        static Dictionary<string, string> ReadForm(string form)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2)
                    fields[Uri.UnescapeDataString(parts[0])] = Uri.UnescapeDataString(parts[1].Replace('+', ' '));
            }
            return fields;
        }

        static bool IsOpen(int port)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(IPAddress.Loopback, port).Wait(2000) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }

        static void Send(HttpListenerContext context, byte[] body)
        {
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
