using System;
using System.Net;
using System.Text;
using System.Threading;

namespace OTProgramTool
{
    /// <summary>
    /// Local HTTP server of the web API: every request under the prefix is answered with the
    /// text the given function returns for it.
    /// </summary>
    public class WebServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> responderMethod;

        public WebServer(Func<HttpListenerRequest, string> method, string prefix)
        {
            responderMethod = method;
            listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// Starts listening, which throws HttpListenerException at once when the prefix cannot be
        /// taken, then answers the requests on a background thread.
        /// </summary>
        public void Run()
        {
            listener.Start();
            ThreadPool.QueueUserWorkItem(o =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try
                    {
                        ctx = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    try
                    {
                        byte[] buf = Encoding.UTF8.GetBytes(responderMethod(ctx.Request));
                        ctx.Response.ContentLength64 = buf.Length;
                        ctx.Response.OutputStream.Write(buf, 0, buf.Length);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                    finally
                    {
                        ctx.Response.OutputStream.Close();
                    }
                }
            });
        }
    }
}
