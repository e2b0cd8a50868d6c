// Stands in for CassiniDev's Server: serves a folder's files as they are.
using System.IO;
using System.Net;
namespace CassiniDev
{
    public class Server
    {
        HttpListener listener = new HttpListener();
        string physicalPath;

        public Server(int port, string physicalPath)
        {
            listener.Prefixes.Add("http://localhost:" + port + "/");
            this.physicalPath = physicalPath;
        }

        public async void Start()
        {
            listener.Start();
            while (true)
            {
                var context = await listener.GetContextAsync();
                var file = physicalPath + context.Request.Url.LocalPath;
                // Only existing files are sent back byte for byte, and anything else gets a 404,
                // so pages are never run through ASP.NET as CassiniDev does.
                if (File.Exists(file))
                    context.Response.Close(File.ReadAllBytes(file), false);
                else
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }
        }
    }
}
