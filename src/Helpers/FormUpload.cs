using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace HelpMe.Helpers
{
    public static class FormUpload
    {
        /// <summary>
        /// Post the parameters as a multipart form, one part for each entry
        /// </summary>
        /// <param name="useProxy">True, to go through the default proxy</param>
        /// <returns>The server's response</returns>
        public static HttpWebResponse MultipartFormPost(string url, string userAgent, Dictionary<string, object> parameters, string headerKey, string headerValue, bool useProxy)
        {
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                form.Append("--" + boundary + "\r\n");
                form.Append("Content-Disposition: form-data; name=\"" + parameter.Key + "\"\r\n\r\n");
                form.Append(Convert.ToString(parameter.Value) + "\r\n");
            }
            form.Append("--" + boundary + "--\r\n");
            byte[] formData = Encoding.UTF8.GetBytes(form.ToString());

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            webRequest.ContentLength = formData.Length;

            if (!useProxy)
            {
                webRequest.Proxy = null;
            }

            if (!string.IsNullOrEmpty(userAgent))
            {
                webRequest.UserAgent = userAgent;
            }

            if (!string.IsNullOrEmpty(headerKey))
            {
                webRequest.Headers.Add(headerKey, headerValue);
            }

            using (Stream requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(formData, 0, formData.Length);
            }

            return (HttpWebResponse)webRequest.GetResponse();
        }
    }
}
