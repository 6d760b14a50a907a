// Stand-in for two outside servers, on 127.0.0.1 only:
// - the licence service (POST <base>/api/MacOptimizer/InstallCount records an install;
//   GET of the same path answers how many were recorded; POST .../CheckLicence always refuses);
// - the driver database (POST /drivers/scan takes the gzipped DriverScan.xml and answers the
//   results of comparing each device with catalog.txt; GET /drivers/download/<file> answers, for
//   a file a catalog line names, a small body made from that line, standing for the driver file).
// Usage: StandInServices.exe [port] [catalog file]; the defaults are 8765 and catalog.txt
// beside the program.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace StandInServices
{
    class Program
    {
        static int installCount = 0;
        static string catalogFile;

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8765";
            catalogFile = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.txt");

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Stand-in services listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        static void answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string method = context.Request.HttpMethod;
            string contentType = "application/json";
            string body;
            Console.WriteLine(method + " " + path);
            string[] download = path.StartsWith("/drivers/download/") && method == "GET"
                ? readCatalog().FirstOrDefault(line => line[4] == path.Substring("/drivers/download/".Length)) : null;

            if (path == "/api/MacOptimizer/InstallCount" && method == "POST")
            {
                readText(context.Request);
                installCount++;
                body = "{\"IsResult\":\"True\",\"Message\":\"Install recorded\",\"Count\":\"" + installCount + "\"}";
            }
            else if (path == "/api/MacOptimizer/InstallCount")
            {
                body = "{\"Count\":\"" + installCount + "\"}";
            }
            else if (path == "/api/MacOptimizer/CheckLicence" && method == "POST")
            {
                Match key = Regex.Match(readText(context.Request), "\"LicenceKey\"\\s*:\\s*\"([^\"]*)\"");
                body = "{\"IsResult\":\"False\",\"IsDisabled\":\"False\",\"Message\":\"Licence key not found\",\"LicenseKey\":\""
                    + key.Groups[1].Value + "\"}";
            }
            else if (path == "/drivers/scan" && method == "POST")
            {
                body = compareWithCatalog(context.Request.InputStream);
                contentType = "text/xml";
            }
            else if (download != null)
            {
                body = "Stand-in driver file " + string.Join("|", download) + "\r\n";
                contentType = "application/octet-stream";
            }
            else
            {
                context.Response.StatusCode = 404;
                body = "";
            }

            byte[] data = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        static string readText(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// A device that a catalog line's id prefix fits gets that line's class and driver: with
        /// no driver installed it is missing (2), with an older one out of date (1), else up to
        /// date (0). A device the catalog lacks gets an empty class.
        /// </summary>
        static string compareWithCatalog(Stream gzipScan)
        {
            string[][] catalog = readCatalog();

            XmlDocument scan = new XmlDocument();
            using (GZipStream unzip = new GZipStream(gzipScan, CompressionMode.Decompress))
                scan.Load(unzip);

            XmlDocument results = new XmlDocument();
            XmlElement root = results.CreateElement("d", "results", "urn:dfp:results");
            XmlElement devices = results.CreateElement("d", "device", "urn:dfp:results");
            root.AppendChild(devices);
            results.AppendChild(root);

            foreach (XmlElement device in scan.GetElementsByTagName("D:device"))
            {
                string key = device.GetAttribute("key");
                string installedDate = valueOf(device, "v:date");
                string[] entry = catalog.FirstOrDefault(
                    line => key.StartsWith(line[0], StringComparison.OrdinalIgnoreCase));

                XmlElement result = results.CreateElement("d", "dev", "urn:dfp:results");
                result.SetAttribute("winid", key);
                result.SetAttribute("desc", device.GetElementsByTagName("v:description")[0].InnerText);
                result.SetAttribute("drdate", installedDate);
                result.SetAttribute("class", entry == null ? "" : entry[1]);
                string stat = "0";
                if (entry != null)
                {
                    if (valueOf(device, "v:driver") == "" || installedDate == "")
                        stat = "2";
                    else if (string.CompareOrdinal(entry[2], installedDate) > 0)
                        stat = "1";

                    XmlElement driver = results.CreateElement("d", "drv", "urn:dfp:results");
                    driver.SetAttribute("date", entry[2]);
                    driver.SetAttribute("ver", entry[3]);
                    driver.SetAttribute("aid", entry[4]);
                    result.AppendChild(driver);
                }
                result.SetAttribute("stat", stat);
                devices.AppendChild(result);
            }
            return results.OuterXml;
        }

        static string[][] readCatalog()
        {
            return File.ReadAllLines(catalogFile)
                .Where(line => line.Trim() != "" && !line.StartsWith("#"))
                .Select(line => line.Split('|')).ToArray();
        }

        static string valueOf(XmlElement device, string name)
        {
            return ((XmlElement)device.GetElementsByTagName(name)[0]).GetAttribute("value");
        }
    }
}
