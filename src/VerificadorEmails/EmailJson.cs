/*
 * Parses JSON text into an integer code and a string response, then returns them as a two-element
 * object array.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace VerificadorEmails
{
    public class EmailJson
    {
        private int code;
        private string response;
        public int Code { get => code; set => code = value; }
        public string Response { get => response; set => response = value; }
        public EmailJson(string json)
        {
            JObject jsonD = JObject.Parse(json);

            // The "code" field must be present and numeric, or this cast throws.
            this.Code = (int)jsonD["code"];

            this.Response = (string)jsonD["response"];
        }

       
        /// <summary>
        /// Index 0 holds Code and index 1 holds Response.
        /// </summary>
        public object[] getResult()
        {
            return new object[] { this.Code, this.Response };
        }
       
    }
}
