using System.IO;
using System.Net;

namespace ValleMex.Utils
{
    public class RestClient
    {
        private string _endPoint;

        public RestClient(string endPoint)
        {
            _endPoint = endPoint;
        }

        /// <summary>
        /// Sends the parameters appended to the end point and returns the response body.
        /// </summary>
        public string MakeRequest(string parameters)
        {
            var request = (HttpWebRequest)WebRequest.Create(_endPoint + parameters);
            request.Method = HttpVerb.GET.ToString();

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
