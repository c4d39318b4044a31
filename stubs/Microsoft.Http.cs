// Stand-in for the REST Starter Kit's Microsoft.Http client, which no registry here serves: only
// what 001_ClientApp calls, handing on to System.Net.HttpWebRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Microsoft.Http
{
    public class HttpClient : IDisposable
    {
        readonly Uri baseAddress;

        public HttpClient(string baseAddress)
        {
            this.baseAddress = new Uri(baseAddress);
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(new Uri(baseAddress, request.Uri));
            web.Method = request.Method;
            web.Accept = string.Join(", ", request.Headers.Accept);
            WebResponse response;
            try
            {
                response = web.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // A 4xx or 5xx answer still reaches the caller, for EnsureStatusIsSuccessful.
                response = e.Response;
            }
            using (response)
            {
                MemoryStream body = new MemoryStream();
                response.GetResponseStream().CopyTo(body);
                body.Position = 0;
                return new HttpResponseMessage { StatusCode = ((HttpWebResponse)response).StatusCode, Content = new HttpContent { Body = body } };
            }
        }

        public void Dispose()
        {
        }
    }

    public class HttpRequestMessage
    {
        public HttpRequestMessage(string method, string uri)
        {
            Method = method;
            Uri = uri;
        }

        public string Method { get; }
        public string Uri { get; }
        public RequestHeaders Headers { get; } = new RequestHeaders();
    }

    public class RequestHeaders
    {
        public HeaderValues Accept { get; } = new HeaderValues();
    }

    public class HeaderValues : List<string>
    {
        public void AddString(string value)
        {
            Add(value);
        }
    }

    public class HttpResponseMessage
    {
        public HttpStatusCode StatusCode { get; internal set; }
        public HttpContent Content { get; internal set; }

        public void EnsureStatusIsSuccessful()
        {
            if ((int)StatusCode / 100 != 2)
            {
                throw new WebException("The answer's status is " + (int)StatusCode);
            }
        }
    }

    public class HttpContent
    {
        /// <summary>
        /// Only the JSON extension below reads this buffered body; the stub gives no ReadAs methods
        /// of its own, unlike the real HttpContent, which offers ones such as ReadAsString.
        /// </summary>
        internal Stream Body;
    }
}

namespace System.Runtime.Serialization.Json
{
    public static class HttpContentExtensions
    {
        public static T ReadAsJsonDataContract<T>(this Microsoft.Http.HttpContent content)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(content.Body);
        }
    }
}
