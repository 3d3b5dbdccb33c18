/*
 * Derives a password hash from a per-user key fetched over HTTP: GeneratePwd downloads the key for
 * a user name and returns the hex MD5 of the password's hex MD5 joined with that key. Request
 * failures go to OnHttpRequestException when a handler is attached; otherwise they are rethrown.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace RENNOTIA.API.Melrorix
{
    public class ApiGetPassword
    {
        public event HttpRequestCatchHandler OnHttpRequestException;

        public delegate void HttpRequestCatchHandler(System.Exception ex);

        /// <summary>
        /// 生成密文
        /// </summary>
        public string GeneratePwd(string aUserName, string aPassword)
        {
            // An empty password returns an empty string without making any request.
            if (String.IsNullOrEmpty(aPassword))
            {
                return String.Empty;
            }

            string _temp = string.Empty;
            string _url = MyConfig.UrlGetKey + aUserName;
            HttpWebRequest _obj = WebRequest.Create(_url) as HttpWebRequest;
            _obj.Proxy = null;
            _obj.ServicePoint.Expect100Continue = false;
            _obj.ServicePoint.ConnectionLimit = System.Int32.MaxValue;
            _obj.ProtocolVersion = HttpVersion.Version11;
            _obj.KeepAlive = false;
            _obj.Method = "GET";
            try
            {
                HttpWebResponse myResponse = _obj.GetResponse() as HttpWebResponse;
                using (StreamReader reader = new StreamReader(myResponse.GetResponseStream(), System.Text.Encoding.Default))
                {
                    // Keeps the first non-empty text from up to three reads of the body.
                    for (int i = 0; i < 3; i++)
                    {
                        _temp = reader.ReadToEnd();
                        if (!String.IsNullOrEmpty(_temp))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // With a handler attached the failure is swallowed, _temp stays empty, and the
                // result becomes MD5(MD5(password) + "").
                if (OnHttpRequestException != null)
                {
                    OnHttpRequestException(ex);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                _obj = null;
            }
            return MD5Encrypt(MD5Encrypt(aPassword) + _temp);
        }
        private string MD5Encrypt(string strSource)
        {
            MD5 _md5 = MD5.Create();
            string _strResult = string.Empty;
            // Encoding.Default is the machine's code page, so non-ASCII text hashes according to
            // the system setting; each byte becomes two lowercase hex digits, 32 characters in
            // all.
            byte[] result = _md5.ComputeHash(Encoding.Default.GetBytes(strSource));
            for (int i = 0; i < result.Length; i++)
            {
                _strResult += result[i].ToString("x2");
            }
            return _strResult;
        }
    }
}
