/*
 * Sends one HTTP request, optionally with a JSON body, and deserializes the JSON reply into T, or
 * returns T's default when the request fails.
 */
using Newtonsoft.Json;
using System.IO;
using System.Net;

namespace JALNEDOR.InGenious.Installer.UI.Utility
{
    public static class RESTHelper
    {
        public static T CallApi<T>(string url, string method, string body)
        {
            try
            {
                var request = WebRequest.Create(url);
                request.Method = method;

                // A null or empty body sends no content and sets no content type, as a GET needs.
                if (!string.IsNullOrEmpty(body))
                {
                    request.ContentType = "application/json";

                    // Disposing the writer before GetResponse flushes and closes the request
                    // stream.
                    using (var writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(body);
                    }
                }

                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    // A reply that isn't valid JSON for T throws here, since only WebException is
                    // caught.
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
            }
            catch (WebException)
            {
                // The server can't be reached or answered with an error.
                return default(T);
            }
        }
    }
}
