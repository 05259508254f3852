// Stand-in for the remote service behind IBetaService: answers plain HTTP GET at the address the client's connectivity check requests, and with the installer file at the update's address.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace BetaServiceStandIn
{
    public class ConnectivityResponder : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string installerPath;
        private readonly string installerFile;

        public ConnectivityResponder(string address, string installerUrl, string installerFile)
        {
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
            listener.Prefixes.Add(new Uri(new Uri(installerUrl), ".").ToString());
            installerPath = new Uri(installerUrl).AbsolutePath;
            this.installerFile = installerFile;
            // The update window closes its first response unread, only to learn the length.
            listener.IgnoreWriteExceptions = true;
            listener.Start();
            new Thread(Answer) { IsBackground = true }.Start();
        }

        private void Answer()
        {
            var content = Encoding.UTF8.GetBytes("BetaService stand-in");
            while (listener.IsListening)
            {
                try
                {
                    var context = listener.GetContext();
                    if (context.Request.Url.AbsolutePath == installerPath && File.Exists(installerFile))
                    {
                        // The update window sizes its download buffer from the length.
                        var installer = File.ReadAllBytes(installerFile);
                        context.Response.ContentLength64 = installer.Length;
                        context.Response.OutputStream.Write(installer, 0, installer.Length);
                    }
                    else
                    {
                        context.Response.ContentType = "text/plain";
                        context.Response.OutputStream.Write(content, 0, content.Length);
                    }
                    context.Response.Close();
                }
                catch (HttpListenerException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
