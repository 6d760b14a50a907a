/*
 * Keeps one licence state for the process. The constructor first runs the one-time install report,
 * then reads a Base64-encoded key, email and expiry from the DFP\1.0 subkey under HKLM\Software
 * and sets Status, Type and ExpirationDate. A stored key that passes a shape check is confirmed
 * online through verifyLicense. Validate starts TempValidateMD5 on a worker thread, which checks
 * the key against a built-in list and writes it to the registry. verifyLicense posts JSON to the
 * CheckLicence endpoint and on success stores the server's key, the email and a one-year expiry.
 * Every validation that gets past its input checks reports through the optional callback and then
 * the ValidateComplete event, passing whether Status ended as Valid.
 */
using ValleMex.Settings;
using ValleMex.Utils;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ValleMex.Licensing
{
    using Registry = Microsoft.Win32.Registry;

    public sealed class License : ILicense
    {
        /// <summary>
        /// Created on the first GetInstance call, so the registry reads and network requests in the
        /// constructor happen at that moment, on the caller's thread.
        /// </summary>
        private static License _this;
        /// <summary>
        /// Holds the current key text. Every constructor branch assigns it, so Value, Invalidate
        /// and the validation threads can rely on it once construction has finished.
        /// </summary>
        public PersistentValue _key;

        public static License GetInstance()
        {
            return _this ?? (_this = new License());
        }

        /// <summary>
        /// Base address for ServerValidation; the query string with the hash and uuid is appended
        /// there.
        /// </summary>
        private string _serverRestUrl = "https://license.example/validate_key.jsp";

        /// <summary>
        /// Taken only while a validation thread is created and started, and while it is joined in
        /// the synchronous case; an async thread's body runs after the lock has been released.
        /// </summary>
        private object _mutex = new object();
        private License()
        {
            // Runs before the stored key is read. On a first run it creates DFP\1.0 and writes
            // "done", so the checks below find the subkey but no REGKEY values and end Invalid.
            updateInstallCount();
           

            // Defaults that stand unless a branch below changes them; ExpirationDate stays
            // default(DateTime) when no stored date parses.
            Type = Licensing.LicenseType.Unknown;
            Status = LicenseStatus.Invalid;
            ExpirationDate = default(DateTime);

            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey rk = HKLM.OpenSubKey("Software", true);

            if (rk.OpenSubKey("DFP") != null)
            {
                RegistryKey rksub1 = rk.OpenSubKey("DFP");
                if (rksub1.OpenSubKey("1.0") == null)
                {
                    Status = LicenseStatus.Invalid;
                    _key = new PersistentValue("LicenseKey", "LicenseInformation", null)
                    {
                        Value = ""
                    };

                }
                else
                {
                    RegistryKey rksub = rksub1.OpenSubKey("1.0");
                    if (rksub.GetValue("REGKEY") == null || rksub.GetValue("REGKEY2") == null)
                    {
                        Status = LicenseStatus.Invalid;
                        _key = new PersistentValue("LicenseKey", "LicenseInformation", null)
                        {
                            Value = ""
                        };
                    }
                    else
                    {

                        // The values are stored as Base64 of UTF-8 text, the form verifyLicense
                        // writes through Base64Encode, so they are decoded before use.
                        string plainKey = Base64Decode((string)rksub.GetValue("REGKEY"));
                        string email = Base64Decode((string)rksub.GetValue("REGKEY2"));
                        string ex_date = Base64Decode((string)rksub.GetValue("REGKEY3"));
                        LicenseKey = plainKey;
                        EmailId = email;
                        // REGKEY3 holds the date as month-day-year with dashes, the same format
                        // verifyLicense writes. A string that fails to parse is ignored and
                        // ExpirationDate keeps its default.
                        if (ex_date != null && !ex_date.Equals(""))
                        {
                            try
                            {
                                ExpirationDate = DateTime.ParseExact(ex_date, "MM-dd-yyyy", CultureInfo.InvariantCulture);
                            }
                            catch (Exception)
                            {

                            }
                        }


                        // Local shape check only: a key of exactly 14 characters and an email
                        // containing both "@" and ".". Status is set Valid first; verifyLicense
                        // then runs synchronously and sets Invalid unless the server answers
                        // IsResult True.
                        if (plainKey.Length == 14 && email.IndexOf("@") > -1 && email.IndexOf(".") > -1)
                        {
                            Status = LicenseStatus.Valid;
                            _key = new PersistentValue("LicenseKey", "LicenseInformation", null)
                            {
                                Value = plainKey
                            };
                            verifyLicense(plainKey, email, false, null);
                        }
                        else
                        {
                            Status = LicenseStatus.Invalid;
                            _key = new PersistentValue("LicenseKey", "LicenseInformation", null)
                            {
                                Value = ""
                            };
                        }


                    }
                }

            }
            else
            {
                Status = LicenseStatus.Invalid;
                _key = new PersistentValue("LicenseKey", "LicenseInformation", null)
                {
                    Value = ""
                };
            }
        }

        /// <summary>
        /// Sets the type without checking any condition itself. The callers reach it only when the
        /// type string matches none of FreeTrial, Pro or Basic.
        /// </summary>
        private void UpdateLicenseTypeIfFreeTrialPeriodExpired()
        {
            this.Type = LicenseType.FreeTrialPeriodExpired;
        }

        /// <summary>
        /// Raised after each completed validation with true when Status is Valid. For Validate it
        /// fires on the worker thread, not the caller's.
        /// </summary>
        public event Action<bool> ValidateComplete;
        public string Value { get { return _key.Value; } }
        public LicenseStatus Status { get; private set; }
        public DateTime ExpirationDate { get; private set; }
        public LicenseType Type { get; set; }

        /// <summary>
        /// Minutes left, as text. TempValidateMD5 sets it to 365*24*60 = 525600 on success.
        /// </summary>
        public string DiffInMin { get; private set; }


        public string LicenseKey { get; private set; }
        public string EmailId { get; private set; }

        /// <summary>
        /// Null or empty input returns at once, and no callback or event fires. Otherwise the key
        /// is checked locally by TempValidateMD5 rather than by a server.
        /// </summary>
        public void Validate(string license, bool async = true, Action<bool> OnValidateComplete = null)
        {
            if (license == null || license == "") return;
            TempValidateMD5(license, async, OnValidateComplete);
        }

        /// <summary>
        /// Marks the state Invalid with type FreeTrial and stores the given text in _key, without
        /// any check, registry write, callback or event.
        /// </summary>
        public void Invalidate(string license, bool async = true, Action<bool> OnValidateComplete = null)
        {
            if (license == null || license == "") return;
            Status = LicenseStatus.Invalid;
            Type = LicenseType.FreeTrial;
            _key.Value = license;
        }



        /// <summary>
        /// Asks ServerValidation about the key on a new thread and maps the reply onto Status,
        /// Type, ExpirationDate and DiffInMin. When async is false, the caller blocks in Join, so
        /// the state is already set when the method returns.
        /// </summary>
        private void ValidateMD5(string md5Key, bool async = true, Action<bool> OnValidateComplete = null)
        {
            lock (_mutex)
            {
                Thread t = new Thread(() =>
                {
                    ValidationResponse responseData;

                    ServerValidation(md5Key, out responseData);

                    // Invalid and not expired gives Invalid, with the type taken from the reply;
                    // an unrecognised type string becomes FreeTrialPeriodExpired. Expired gives
                    // Expired and the server's date.
                    if (!responseData.Valid)
                    {
                        if (!responseData.Expired)
                        {
                            Status = LicenseStatus.Invalid;
                            if (responseData.Type == LicenseType.FreeTrial.ToString())
                                Type = LicenseType.FreeTrial;

                            else if (responseData.Type == LicenseType.Pro.ToString())
                                Type = LicenseType.Pro;

                            else if (responseData.Type == LicenseType.Basic.ToString())
                                Type = LicenseType.Basic;
                            else
                            {
                                UpdateLicenseTypeIfFreeTrialPeriodExpired();
                            }
                        }
                        else
                        {
                            Status = LicenseStatus.Expired;
                            ExpirationDate = responseData.ExpireDate;
                        }
                    }
                    else
                    {
                        Status = LicenseStatus.Valid;

                        // Only a valid reply replaces the stored key. In this branch an
                        // unrecognised type string leaves Type as it was.
                        _key.Value = md5Key;
                        ExpirationDate = responseData.ExpireDate;

                        if (responseData.Type == LicenseType.Basic.ToString())
                            Type = LicenseType.Basic;

                        else if (responseData.Type == LicenseType.Pro.ToString())
                            Type = LicenseType.Pro;

                        else if (responseData.Type == LicenseType.FreeTrial.ToString())
                            Type = LicenseType.FreeTrial;

                        DiffInMin = responseData.diffInMin;
                    }

                    // The caller's callback runs before the event, and both get the same flag.
                    if (OnValidateComplete != null)
                        OnValidateComplete(Status == LicenseStatus.Valid);
                    if (ValidateComplete != null)
                        ValidateComplete(Status == LicenseStatus.Valid);
                });

                t.Start();

                if (!async) t.Join();
            }
        }

        public string verifyLicense(string license, string email, bool async = true,
                           Action<bool> OnValidateComplete = null)
        {

            string returnMsg = "";
            #region email validation
            if (!(email.Trim().Length >= 5 && email.IndexOf("@") != -1)
                    || email.IndexOf(".") == -1)
            {
                returnMsg = "Email looks invalid.";
                return returnMsg;
            }
            else if (license.Trim() == "")
            {
                returnMsg = "No serial key has been entered.";
                return returnMsg;
            }
            #endregion
            string requestMessage;
            // Sent as UniqueId; it comes from the first network interface whose status is Up.
            string macAddress = GetMacAddress().ToString();
            // Hand-built JSON body. Reg is "Y" here, while serverInstallCount sends "N" with an
            // empty key.
            requestMessage = "{\"ProductId\":\"17\",\"UniqueId\":\"" + macAddress.ToString() + "\",\"OS\":\"" + GetOsName() + "\",\"Tid\":\"2STD\",\"TidSub\":\"1\",\"Reg\":\"Y\",\"Version\":\"8.1.1.6\",\"IP\":\"1.2.3\",\"Country\":\"in\",\"BitVersion\":\"32\",\"LicenceKey\":\"" + license + "\"}";
            // The LicenseServiceUrl app setting overrides the built-in base address, and
            // /CheckLicence is appended to it.
            var request = (HttpWebRequest)WebRequest.Create((System.Configuration.ConfigurationManager.AppSettings["LicenseServiceUrl"] ?? "http://service.example/api/MacOptimizer") + "/CheckLicence");

            var postData1 = requestMessage;

            // The body is encoded as ASCII, and ContentLength is set to this byte count, so both
            // must agree with what is written to the stream.
            var data1 = Encoding.ASCII.GetBytes(postData1);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The second assignment replaces the first, so the body is sent as application/json.
            request.ContentType = "application/json";
            request.Headers.Add("Authorization-Token", "AUTH_TOKEN_PLACEHOLDER");
            request.ContentLength = data1.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(data1, 0, data1.Length);
            }

            var response = (HttpWebResponse)request.GetResponse();

            var responseString = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
            response.Close();


            string isResult = "";
            string message = "";
            string licenseKey = "";
            string yy = "";
            // The reply is flattened by removing quotes and braces, then split on commas and
            // colons. For example {"IsResult":"True","IsDisabled":"False"} becomes
            // IsResult:True,IsDisabled:False, giving isResult "True" and yy "False". The matches
            // are case-sensitive, and only the text between the first and second colon is kept.
            var yourString = responseString.Replace("\"", "");
            yourString = yourString.Replace("{", "");
            yourString = yourString.Replace("}", "");
            string[] stringSplit = yourString.Split(',');
            foreach(string child in stringSplit)
            {
                string[] stringSplit2 = child.Split(':');
                if (stringSplit2[0] == "IsResult") isResult = stringSplit2[1];
                else if (stringSplit2[0] == "IsDisabled") yy = stringSplit2[1];
                else if (stringSplit2[0] == "Message") message = stringSplit2[1];
                else if (stringSplit2[0] == "LicenseKey") licenseKey = stringSplit2[1];
            }
            // A disabled key overrides a True result, so it is handled as invalid.
            if (yy == "True") isResult = "False";
            
            if (isResult == "True")
            {
                    // The success details are built here rather than read from the reply: type Pro
                    // and an expiry one year from today.
                    ValidationResponse pp = new ValidationResponse();

                    pp.Valid = true;
                    pp.Expired = false;
                    pp.Type=LicenseType.Pro.ToString();
                    pp.ExpireDate = DateTime.Today.AddYears(1);

                    RegistryKey HKLM1 = Registry.LocalMachine;
                    RegistryKey rk1 = HKLM1.OpenSubKey("Software", true);
                    RegistryKey rksub3 = rk1.CreateSubKey("DFP");
                    RegistryKey rksubfinal = rksub3.CreateSubKey("1.0");

                    // The key stored here is the server's LicenseKey field, not the entered text;
                    // if the reply lacks that field, an empty string is encoded.
                    rksubfinal.SetValue("REGKEY", Base64Encode(licenseKey));
                    rksubfinal.SetValue("REGKEY2", Base64Encode(email));
                    // An existing expiry is kept, so re-verifying on later starts does not move
                    // the stored date forward; only the first success writes today plus one year.
                    if (rksubfinal.GetValue("REGKEY3") == null || (string)rksubfinal.GetValue("REGKEY3") == "")
                        rksubfinal.SetValue("REGKEY3", Base64Encode(pp.ExpireDate.ToString("MM-dd-yyyy")));

                    // ExpirationDate and _key are not updated here. pp.Type is always Pro at this
                    // point, so the Pro branch below is the one taken.
                    Status = LicenseStatus.Valid;
                    if (pp.Type == LicenseType.FreeTrial.ToString())
                        Type = LicenseType.FreeTrial;

                    else if (pp.Type == LicenseType.Pro.ToString())
                        Type = LicenseType.Pro;

                    else if (pp.Type == LicenseType.Basic.ToString())
                        Type = LicenseType.Basic;
                    else
                    {
                        UpdateLicenseTypeIfFreeTrialPeriodExpired();
                    }

                    if (OnValidateComplete != null)
                        OnValidateComplete(Status == LicenseStatus.Valid);
                    if (ValidateComplete != null)
                        ValidateComplete(Status == LicenseStatus.Valid);
            }
            else
            {
                // On failure only Status changes; Type keeps its previous value.
                returnMsg = "Invalid registration key entered.";

                Status = LicenseStatus.Invalid;

                if (OnValidateComplete != null)
                    OnValidateComplete(Status == LicenseStatus.Valid);
                if (ValidateComplete != null)
                    ValidateComplete(Status == LicenseStatus.Valid);

            }


            return returnMsg;
        }


        /// <summary>
        /// Maps Environment.OSVersion major.minor to a display name, for example 6.1 gives
        /// "7/Server 2008 R2". Any pair not listed gives "Unknown".
        /// </summary>
        public static string GetOsName()
        {

            System.OperatingSystem osInfo = System.Environment.OSVersion;
            string osName = osInfo.Version.Major.ToString() + "." + osInfo.Version.Minor.ToString();
            switch (osName)
            {
                case "10.0":
                    return "10/Server 2016";
                case "6.3":
                    return "8.1/Server 2012 R2";
                case "6.2":
                    return "8/Server 2012";
                case "6.1":
                    return "7/Server 2008 R2";
                case "6.0":
                    return "Server 2008/Vista";
                case "5.2":
                    return "Server 2003 R2/Server 2003/XP 64-Bit Edition";
                case "5.1":
                    return "XP";
                case "5.0":
                    return "2000";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Hashes the UTF-16LE bytes (Encoding.Unicode) and returns 64 lowercase hex characters.
        /// The same text encoded as UTF-8 would hash differently.
        /// </summary>
        public static string getHashSha256(string text)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            SHA256Managed hashstring = new SHA256Managed();
            byte[] hash = hashstring.ComputeHash(bytes);
            string hashString = string.Empty;
            foreach (byte x in hash)
            {
                hashString += String.Format("{0:x2}", x);
            }
            return hashString;
        }

        /// <summary>
        /// Returns the address of the first interface in enumeration order whose status is Up,
        /// whatever kind of adapter it is, or null if none is up.
        /// </summary>
        public static PhysicalAddress GetMacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    return nic.GetPhysicalAddress();
                }
            }
            return null;
        }
        /// <summary>
        /// Works without the network. The key must equal one of the built-in keys exactly, whole
        /// string and case-sensitive. A match gives Valid and Pro with a one-year expiry, and the
        /// key is written to REGKEY as given, without Base64 encoding.
        /// </summary>
        private void TempValidateMD5(string key, bool async = true, Action<bool> OnValidateComplete = null)
        {
            lock (_mutex)
            {
                Thread t = new Thread(() =>
                {
                    ValidationResponse responseData;
                    ValidationResponse pp = new ValidationResponse();

                    // The default type is FreeTrial, so a key that does not match ends Invalid
                    // with type FreeTrial.
                    pp.Type = LicenseType.FreeTrial.ToString();


                    string[] proKeys = { "DFP-7632", "DFP-3611", "DFP-9870" };

                    int proKeyIndex = Array.IndexOf(proKeys, key);

                    if (proKeyIndex > -1)
                    {
                        pp.Valid = true;
                        pp.Expired = false;
                        pp.Type = LicenseType.Pro.ToString();
                        pp.ExpireDate = DateTime.Today.AddYears(1);

                        RegistryKey HKLM1 = Registry.LocalMachine;
                        RegistryKey rk1 = HKLM1.OpenSubKey("Software", true);
                        RegistryKey rksub3 = rk1.CreateSubKey("DFP");
                        RegistryKey rksubfinal = rksub3.CreateSubKey("1.0");

                        rksubfinal.SetValue("REGKEY", key);
                    }
                    else
                    {
                        pp.Valid = false;
                        pp.Expired = false;
                        pp.ExpireDate = DateTime.Today.AddYears(1);
                    }

                    responseData = pp;
                    if (!responseData.Valid)
                    {
                        if (!responseData.Expired)
                        {
                            Status = LicenseStatus.Invalid;
                            if (responseData.Type == LicenseType.FreeTrial.ToString())
                                Type = LicenseType.FreeTrial;

                            else if (responseData.Type == LicenseType.Pro.ToString())
                                Type = LicenseType.Pro;

                            else if (responseData.Type == LicenseType.Basic.ToString())
                                Type = LicenseType.Basic;
                            else
                            {
                                UpdateLicenseTypeIfFreeTrialPeriodExpired();
                            }
                        }
                        else
                        {
                            Status = LicenseStatus.Expired;
                            ExpirationDate = responseData.ExpireDate;
                        }
                    }
                    else
                    {
                        Status = LicenseStatus.Valid;

                        _key.Value = key;
                        ExpirationDate = responseData.ExpireDate;

                        if (responseData.Type == LicenseType.Basic.ToString())
                            Type = LicenseType.Basic;

                        else if (responseData.Type == LicenseType.Pro.ToString())
                            Type = LicenseType.Pro;

                        else if (responseData.Type == LicenseType.FreeTrial.ToString())
                            Type = LicenseType.FreeTrial;

                        // 365 days × 24 hours × 60 minutes = 525600, stored as text.
                        responseData.diffInMin = Convert.ToString(365*24*60);

                        DiffInMin = responseData.diffInMin;
                    }

                    if (OnValidateComplete != null)
                        OnValidateComplete(Status == LicenseStatus.Valid);
                    if (ValidateComplete != null)
                        ValidateComplete(Status == LicenseStatus.Valid);
                });

                t.Start();

                // In the synchronous case the lock is held until the thread finishes, so
                // synchronous calls run one after another. An async call releases the lock right
                // after Start.
                if (!async) t.Join();
            }
        }

        /// <summary>
        /// Makes sure DFP\1.0 exists and, on the first run only (no "done" value), writes done=1
        /// and reports the install. The marker is written before the request, so a failed report is
        /// not tried again on later runs. Always returns "".
        /// </summary>
        public string updateInstallCount()
        {
            string returnMsg = "";
            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey rk = HKLM.OpenSubKey("Software", true);

            if (rk.OpenSubKey("DFP") == null)
            {
                rk.CreateSubKey("DFP");
            }

            if (rk.OpenSubKey("DFP") != null)
            {
                // Reopened with write access because the OpenSubKey calls above only open the key
                // read-only.
                RegistryKey rksub2 = rk.OpenSubKey("DFP", true);

                if (rksub2.OpenSubKey("1.0") == null)
                {
                    rksub2.CreateSubKey("1.0");
                }
                if (rksub2.OpenSubKey("1.0") != null)
                {

                    RegistryKey rksub1 = rksub2.OpenSubKey("1.0", true);
                    if (rksub1.GetValue("done") == null)
                    {
                        rksub1.SetValue("done", "1");
                        serverInstallCount();
                    }
                }
            }

            return returnMsg;
        }

        /// <summary>
        /// Posts the same style of JSON to /InstallCount with an empty key and IsRenewed "No". The
        /// reply is read and dropped, and the method returns "".
        /// </summary>
        public string serverInstallCount()
        {
            string returnMsg = "";

            string requestMessage;
            string macAddress= GetMacAddress().ToString();
            string LicenseKey = "";
            requestMessage = "{\"ProductId\":\"17\",\"UniqueId\":\"" + macAddress.ToString() + "\",\"OS\":\"" + GetOsName() + "\",\"Tid\":\"2STD\",\"TidSub\":\"1\",\"Reg\":\"N\",\"Version\":\"8.1.1.6\",\"IP\":\"1.2.3\",\"Country\":\"in\",\"BitVersion\":\"32\",\"LicenceKey\":\"" + LicenseKey + "\", \"IsRenewed\":\"No\"}";
            var request = (HttpWebRequest)WebRequest.Create((System.Configuration.ConfigurationManager.AppSettings["LicenseServiceUrl"] ?? "http://service.example/api/MacOptimizer") + "/InstallCount");

            var postData1 = requestMessage;

            var data1 = Encoding.ASCII.GetBytes(postData1);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentType = "application/json";
            request.Headers.Add("Authorization-Token", "AUTH_TOKEN_PLACEHOLDER");
            request.ContentLength = data1.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(data1, 0, data1.Length);
            }

            var response = (HttpWebResponse)request.GetResponse();

            var responseString = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();
            response.Close();



            return returnMsg;
        }

        /// <summary>
        /// Returns the MD5 of the ASCII bytes as 32 lowercase hex characters, or null for null or
        /// empty input.
        /// </summary>
        private string Encrypt(string plainKey)
        {
            if (plainKey == null || plainKey == "") return null;

            MD5 md5Hasher = new MD5CryptoServiceProvider();
            md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(plainKey));
            byte[] hashed = md5Hasher.Hash;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashed.Length; i++)
            {
                sb.Append(hashed[i].ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// UTF-8 bytes to Base64, for example "ab" gives "YWI=".
        /// </summary>
        public string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Reverses Base64Encode; Convert.FromBase64String throws FormatException on text that is
        /// not valid Base64.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Builds a reply that defaults to invalid and not expired, fills it from the server's
        /// text, and returns whether it ended Valid; empty output returns false at once.
        /// </summary>
        private bool ServerValidation(string md5key, out ValidationResponse response)
        {
            response = new ValidationResponse();
            response.Expired = false;
            response.Valid = false;
            response.ExpireDate = new DateTime();

            RestClient client = new RestClient(_serverRestUrl);
            string output = client.MakeRequest("?productId=121&type=p&hash=" + md5key +
                                               "&uuid=" + Logger.UUID);

            if (output == null || output == "") return false;

            // Adding 6 skips the six characters of the "<body>" tag, so only the text between the
            // tags is parsed.
            int indexStart = output.IndexOf("<body>") + 6;
            int indexEnd = output.IndexOf("</body>");
            string data = output.Substring(indexStart, indexEnd - indexStart);

            // Removes newlines, double quotes and braces, so a field reads like Type:Pro before it
            // is split on commas.
            Regex stripper = new Regex(@"(\n|\""|""|{|})");
            string[] fields = stripper.Replace(data, "").Split(',');

            foreach (var field in fields)
            {
                // Fields are matched with Contains, not by prefix, and spaces are removed from the
                // values.
                if (field.Contains("Type:"))
                {
                    response.Type = field.Replace("Type:", "").Replace(" ", "");
                }
                else if (field.Contains("diffInMin:"))
                {
                    response.diffInMin = field.Replace("diffInMin:", "").Replace(" ", "");
                }
                else if (field.Contains("InValid:"))
                {
                    continue;
                }
                else if (field.Contains("Valid:"))
                {
                    response.Valid = true;
                    // The date is split on '/' as month/day/year, so index 2 is the year, 0 the
                    // month and 1 the day. Convert.ToInt32 accepts surrounding spaces.
                    var dateArr = field.Replace("Valid:", "").Split('/');
                    response.ExpireDate = new DateTime(Convert.ToInt32(dateArr[2]),
                                                       Convert.ToInt32(dateArr[0]),
                                                       Convert.ToInt32(dateArr[1]));
                }
            }
            return response.Valid;
        }
    }
}
