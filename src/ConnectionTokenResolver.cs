/*
 * Reads a whole server response from a stream and splits it on pipe characters into a numeric
 * code, a token string and a result, which it stores with request details on the object's
 * properties. Callers run Resolve first, and when it returns true, GetErrorMessage gives the
 * reason set during that call.
 */
using System;
using System.IO;
using System.Text;

namespace BraroLio
{
    public class ConnectionTokenResolver
    {
        public int TokenPassFailCode { get; set; }
        public string CurrentTime { get; set; }
        public string Parameters { get; set; }
        public string Method { get; set; }
        public string PassValues { get; set; }
        public string ConnectTo { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string RawData { get; set; }
        public string TokenString { get; set; }
        public string Result { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Returns true on failure and false on success, the reverse of a success flag. The stream
        /// is read to its end as UTF-8.
        /// </summary>
        public bool Resolve(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.UTF8);
            var response = reader.ReadToEnd();
            if (string.IsNullOrEmpty(response))
            {
                ErrorMessage = "No data response from server. Please check internet connection or firewall setting";
                return true;
            }


            string[] tokenStringArray = response.Split('|');
            // A response with fewer than four pipe-separated fields is rejected. Extra fields are
            // ignored, and the second field is never read.
            if (tokenStringArray.Length < 4)
            {
                ErrorMessage = "Cannot resolve connection token.The reponse data is not the expected format";
                return true;
            }
            try
            {
                // Convert.ToInt32 throws on non-numeric or blank text, and the catch turns that
                // into an error return.
                TokenPassFailCode = Convert.ToInt32(tokenStringArray[0].Trim());
            }
            catch
            {
                ErrorMessage =
                    "Can't resolve the connection token id. The server's response contains non-numberic data or response is empty";
                return true;
            }

            // For "1|x|abc|ok" this gives code 1, TokenString "abc" and Result "ok".
            TokenString = tokenStringArray[2].Trim();
            Result = tokenStringArray[3].Trim();

            // These are set only on success, so after a failure they keep any earlier values.
            CurrentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Method = "POST";
            RawData = response;
            Parameters = "pmid , pswd";
            return false;
        }

        public string GetErrorMessage()
        {
            return ErrorMessage;
        }
    }
}
