// Stand-in for the projection API that UpdateProjectionData calls, which can't be had here.
// A small HTTP server bound to 127.0.0.1 on the port it is given, serving a folder of list files
// named <name>_<version>.<extension>. GET <base>/projectiondatas?filter={"name": "<name>"} answers
// {"projection_data":[{"name":...,"version":...,"url":...}]} with one item for each file of that
// name (an empty list when there is none), and GET of each url returns that file's bytes.
// Start: mono ProjectionService.exe <port> <folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProjectFileConverter.Stubs
{
    public class ProjectionService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string prefix;
        private readonly string folder;

        public ProjectionService(int port, string folder)
        {
            prefix = $"http://127.0.0.1:{port}/";
            this.folder = folder;
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            var service = new ProjectionService(int.Parse(args[0]), args[1]);
            service.Start();
            Console.WriteLine($"Serving {args[1]} at {service.prefix}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                using (context.Response)
                {
                    Answer(context);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var file = Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path)));
            byte[] body;
            if (path.EndsWith("/projectiondatas"))
            {
                var name = (string)JObject.Parse(context.Request.QueryString["filter"] ?? "{}")["name"];
                var items = Directory.GetFiles(folder).Select(Path.GetFileName)
                    .Select(file => new { file, match = Regex.Match(file, @"^(.+)_(\d+)\.[^.]+$") })
                    .Where(x => x.match.Success && x.match.Groups[1].Value == name)
                    .Select(x => new { name, version = int.Parse(x.match.Groups[2].Value), url = prefix + "files/" + Uri.EscapeDataString(x.file) });
                body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { projection_data = items }));
                context.Response.ContentType = "application/json";
            }
            else if (path.StartsWith("/files/") && File.Exists(file))
            {
                body = File.ReadAllBytes(file);
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
