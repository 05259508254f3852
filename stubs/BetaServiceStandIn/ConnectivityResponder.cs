// Stand-in for the remote service behind IBetaService: answers plain HTTP GET at the address the client's connectivity check requests.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace BetaServiceStandIn
{
    public class ConnectivityResponder : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public ConnectivityResponder(string address)
        {
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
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
                    context.Response.ContentType = "text/plain";
                    context.Response.OutputStream.Write(content, 0, content.Length);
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
