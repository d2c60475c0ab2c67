/*
 * Derives from WebClient so that every request it creates gets a fixed timeout, given in
 * milliseconds, set in GetWebRequest.
 */
using System;
using System.Net;

namespace Utility
{
    /// <summary>
    /// 可设超时的 WebClient（下载打印模板里的图片）
    /// </summary>
    public class NewWebClient : WebClient
    {
        private readonly int _timeout;

        /// <param name="timeout">超时（毫秒）</param>
        public NewWebClient(int timeout)
        {
            _timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // Replaces the framework's default timeout on each request this client sends.
            request.Timeout = _timeout;
            return request;
        }
    }
}
