/*
 * Checks how ExceptionHelper.FromWebException maps a WebException. A local HttpListener answers
 * every path with 404 except one it never answers. One request therefore fails with a protocol
 * error, which maps to null, and the other runs out its timeout, which maps to the Timeout event.
 */
using System;
using System.Net;
using System.Threading;
using ExternalProjectImporter;
using Xunit;

namespace ZentaNia.Tests.Import
{
    public class ExchangeModelTests
    {
        /// <summary>
        /// Sends one request and returns the WebException it must throw. 100000 ms matches the
        /// HttpWebRequest default, and only the timeout case passes a shorter value.
        /// </summary>
        private static WebException Fail(string url, int timeout = 100000)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = timeout;
            return Assert.Throws<WebException>(() => request.GetResponse().Close());
        }

        // A refused connection and a denial are mapped in ImportFlowTests and ProjectServerImportTests.
        [Fact]
        public void FromWebExceptionMapsTimeoutAndLeavesOtherErrors()
        {
            var port = TestData.FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The thread is a background thread, so an unanswered request cannot keep the
                // process alive. GetContext throws once the listener is disposed, which ends the
                // loop through the empty catch.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var c = listener.GetContext();
                            if (c.Request.Url.AbsolutePath == "/slow") continue;   // never answered
                            c.Response.StatusCode = 404;
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                Assert.Null(ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/missing")));
                Assert.Equal(ExceptionEvent.Timeout,
                    ExceptionHelper.FromWebException(Fail("http://127.0.0.1:" + port + "/slow", 500)).Event);
            }
        }
    }
}
