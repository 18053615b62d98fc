/*
 * Sends licensing requests to the license server and turns the outcome into a TaskResult, a bool
 * or an exception. Each request method checks its arguments, fills a URL template with the
 * hardware id, machine name or model API code, and sends it through a WebClient that uses the
 * proxy from GetProxy. Every URL is fixed once, at type initialization, by putting the scheme from
 * GetProtocol in front of the server host. Trial, migration and check calls read server rejections
 * from HTTP 500 bodies through ParseErrorMessage. Volume-license calls throw on any failure.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using log4net;

namespace OneLicense
{
    /// <summary>
    /// Handles communication with the license server API.
    /// </summary>
    static class LicenseApi
    {
        #region Fields

        static readonly ILog log = LogManager.GetLogger("Licensing");

        /// <summary>
        /// Each URL field calls GetProtocol during static initialization, so the scheme, and the
        /// TLS 1.2 flag it may set, follow the registry and OS state at first use of the class.
        /// Later registry changes have no effect on these URLs while the process runs.
        /// LicenseServerUrl is a const, so it is already available here even though it is declared
        /// below.
        /// </summary>
        internal static readonly string LicenseServerPingUrl = GetProtocol() + LicenseServerUrl + "/licensing/ping";
        /// <summary>
        /// The double-brace placeholders are filled with string.Replace in the request methods. For
        /// example, {{HARDWAREID}} becomes the caller's hardware id and {{MODEL}} becomes the
        /// model's API code.
        /// </summary>
        internal static readonly string TrialUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/trial/start/{{HARDWAREID}}/{{COMPUTERNAME}}/{{MODEL}}";
        internal static readonly string MigrationUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/migration/start/{{HARDWAREID}}/{{COMPUTERNAME}}/{{MODEL}}";
        internal static readonly string CheckUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/check/{{HARDWAREID}}";
        /// <summary>
        /// The volume-license endpoints have no placeholders; their data travels as a posted form
        /// through SendVolumeLicensingRequest.
        /// </summary>
        internal static readonly string ActivateVolumeLicenseUrl = GetProtocol() + LicenseServerUrl + "/vl/activate";
        internal static readonly string EnableVolumeLicenseUrl = GetProtocol() + LicenseServerUrl + "/vl/enable";
        internal static readonly string DisableVolumeLicenseUrl = GetProtocol() + LicenseServerUrl + "/vl/disable";
        internal static readonly string UpdateVolumeLicenseUrl = GetProtocol() + LicenseServerUrl + "/vl/update";
        internal static readonly string RenewSupportVolumeLicenseUrl = GetProtocol() + LicenseServerUrl + "/vl/renewsupport";
        internal static readonly string ActivationUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/activation/start/{{HARDWAREID}}/{{COMPUTERNAME}}";
        internal static readonly string RehostUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/rehost/start/{{HARDWAREID}}/{{COMPUTERNAME}}";
        internal static readonly string RehostInvalidHardwareUrlTemplate = GetProtocol() + LicenseServerUrl + "/licensing/rehost/start/{{COMPUTERID}}/{{HARDWAREID}}/{{CURRENTHARDWAREID}}/{{COMPUTERNAME}}";
        /// <summary>
        /// The license server URL
        /// </summary>
        const string LicenseServerUrl = "licenseapi.licensing.example";

        #endregion

        #region Methods

        /// <summary>
        /// Asks the server to start a trial with a GET request. On Success, response holds the
        /// license body. On Denied, it holds the server's rejection text. On Error, it is empty.
        /// </summary>
        internal static TaskResult RetrieveTrialLicense(string hardwareId, string model, out string response)
        {
            // The argument checks sit outside the try, so an ArgumentException reaches the caller
            // instead of turning into TaskResult.Error.
            if (string.IsNullOrEmpty(hardwareId))
            {
                throw new ArgumentException("hardware id is null or empty");
            }
            if (string.IsNullOrEmpty(model))
            {
                throw new ArgumentException("model is null or empty");
            }

            // The out parameter must be set before any return, and "" is what callers get on the
            // generic Error path.
            response = "";
            // The URL carries LicenseConfiguration.GetApiCode(model) rather than the model name
            // itself, together with Environment.MachineName.
            try
            {
                //Build URL
                string second_url = TrialUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName).Replace("{{MODEL}}", LicenseConfiguration.GetApiCode(model));
                log.Debug("Request: " + second_url);

                //Send request to license server
                using (WebClient client = new WebClient())
                {
                    //Init proxy settings
                    client.Proxy = LicenseApi.GetProxy();

                    //Open URL, read response, cleanup
                    using (Stream stream = client.OpenRead(second_url))
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        // The whole body is read as UTF-8 and handed back unchanged as the license
                        // payload.
                        response = reader.ReadToEnd();
                    }

                    //Log response, return success
                    log.Debug("Response: " + response);
                    return TaskResult.Success;
                }
            }
            catch (WebException webException)
            {
                log.Error("An error occurred while retrieving trial license from license server");
                log.Error(webException);

                //Get any license API error description
                response = ParseErrorMessage(webException);
                // Only an HTTP 500 with a body gives a non-empty message, so a server rejection
                // becomes Denied with its text. Timeouts, name lookup failures and other status
                // codes fall through to Error with response empty.
                if (!string.IsNullOrEmpty(response))
                {
                    return TaskResult.Denied;
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred while retrieving trial license from license server");
                log.Error(ex);
            }
            // Reached by any non-web exception and by web failures that carry no readable 500
            // body.
            return TaskResult.Error;
        }

        /// <summary>
        /// Posts the caller's form values to the migration URL with UploadValues and returns the
        /// UTF-8 body as the license on Success.
        /// </summary>
        internal static TaskResult RetrievePermanentLicense(string hardwareId, string model, NameValueCollection values, out string response)
        {
            if (string.IsNullOrEmpty(hardwareId))
            {
                throw new ArgumentException("hardware id is null or empty");
            }
            if (string.IsNullOrEmpty(model))
            {
                throw new ArgumentException("model is null or empty");
            }
            // The values are sent as the form body, so a null collection is rejected before any
            // network work.
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            response = "";
            try
            {
                //Build URL
                string url = MigrationUrlTemplate.Replace("{{HARDWAREID}}", hardwareId).Replace("{{COMPUTERNAME}}", Environment.MachineName).Replace("{{MODEL}}", LicenseConfiguration.GetApiCode(model));
                log.Debug("Request: " + url);

                //Send request to license server
                using (WebClient client = new WebClient())
                {
                    //Init proxy settings
                    client.Proxy = LicenseApi.GetProxy();

                    //Open URL, send license server credentials, read byte array response
                    var bresponse = client.UploadValues(url, values);

                    //Create string representation, cleanup
                    response = Encoding.UTF8.GetString(bresponse);
                }

                //Log response, return success
                log.Debug("Response: " + response);
                return TaskResult.Success;
            }
            catch (WebException webException)
            {
                log.Error("An error occurred while retrieving permanent license from license server");
                log.Error(webException);

                //Get any license API error description
                response = ParseErrorMessage(webException);
                if (!string.IsNullOrEmpty(response) && (response.StartsWith("http://", true, CultureInfo.InvariantCulture) || response.StartsWith("https://", true, CultureInfo.InvariantCulture)))
                {
                    return TaskResult.Denied;
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred while retrieving permanent license from license server");
                log.Error(ex);
            }
            return TaskResult.Error;
        }

        /// <summary>
        /// Queries the check endpoint with only the hardware id in a GET request. Results follow
        /// the same Success, Denied and Error rules as the trial call.
        /// </summary>
        internal static TaskResult RetrieveCheckedLicense(string hardwareId, out string response)
        {
            if (string.IsNullOrEmpty(hardwareId))
            {
                throw new ArgumentException("hardware id is null or empty");
            }

            response = "";
            try
            {
                //Build URL
                string url = CheckUrlTemplate.Replace("{{HARDWAREID}}", hardwareId);
                log.Debug("Request: " + url);

                //Send request to license server
                using (WebClient client = new WebClient())
                {
                    //Init proxy settings
                    client.Proxy = LicenseApi.GetProxy();

                    //Open URL, read response, cleanup
                    using (Stream stream = client.OpenRead(url))
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        response = reader.ReadToEnd();
                    }

                    //Log response, return success
                    log.Debug("Response: " + response);
                    return TaskResult.Success;
                }
            }
            catch (WebException webException)
            {
                log.Error("An error occurred while retrieving checked license from license server");
                log.Error(webException);

                //Get any license API error description
                response = ParseErrorMessage(webException);
                // Any non-empty 500 body is treated as a denial, whatever its text.
                if (!string.IsNullOrEmpty(response))
                {
                    return TaskResult.Denied;
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred while retrieving checked license from license server");
                log.Error(ex);
            }
            return TaskResult.Error;
        }

        /// <summary>
        /// Determines if the license server is reachable.
        /// </summary>
        /// <returns><c>true</c> if the license server can be reached; Otherwise <c>false</c></returns>
        internal static bool IsLicenseServerOnline()
        {
            // Starts as false, and every exception is swallowed. So an unreachable server, a
            // timeout or a registry read that fails all report the server as offline.
            bool isOnline = false;

            //Ping license server
            try
            {
                //Determine if server should be pinged
                if ((int)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "Offline", 0) == 1)
                {
                    // A registry Offline value of 1 reports offline without any network call.
                    return false;
                }

                //Ping server, read result
                var request = (HttpWebRequest)WebRequest.Create(LicenseServerPingUrl);
                // A 2000 ms timeout keeps the check short when the server cannot be reached.
                request.Timeout = 2000;
                request.Method = "GET";
                request.Proxy = GetProxy();
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // The body must equal "OK" exactly, with case and no trailing characters.
                        // For example, "ok" or "OK\n" both report offline.
                        string responseText = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                        if ("OK".Equals(responseText))
                        {
                            isOnline = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return isOnline;
        }

        /// <summary>
        /// Picks the URL scheme and may turn on TLS 1.2 for the whole process as a side effect.
        /// </summary>
        internal static string GetProtocol()
        {
            // A registry HttpOnly value of 1 forces plain http.
            if ((int)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\License", "HttpOnly", 0) == 1)
            {
                return "http://";
            }
            // OS versions up to 6.1 use http. For example, Version 6.1 goes to http, while 6.2 or
            // 10.0 goes on to try https.
            if ((Environment.OSVersion.Version.Major < 6) || ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor <= 1)))
            {
                return "http://";
            }
            try
            {
                // The OR adds TLS 1.2 and keeps the protocols already enabled. ServicePointManager
                // is process-wide, so other connections in the process are affected too. If the
                // runtime rejects the value, NotSupportedException falls back to http.
                ServicePointManager.SecurityProtocol = (ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12);
                return "https://";
            }
            catch (NotSupportedException)
            {
                return "http://";
            }
        }

        /// <summary>
        /// Builds the proxy for every request from the proxy registry key.
        /// </summary>
        internal static IWebProxy GetProxy()
        {
            // Any failure, such as a registry value of an unexpected type making a cast throw,
            // falls back to WebRequest.DefaultWebProxy.
            try
            {
                //Get proxy configuration
                string host = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\proxy", "host", "");

                //Determine if system proxy should be used
                if (string.IsNullOrEmpty(host) || "ie".Equals(host))
                {
                    // An empty or "ie" host value means using the system proxy settings.
                    return WebRequest.GetSystemWebProxy();
                }

                //Determine if no proxy should be used
                if ("none".Equals(host))
                {
                    // "none" gives a WebProxy with no address, so requests go out directly.
                    return new WebProxy();
                }

                //Init proxy
                WebProxy proxy = null;
                int port;
                // The port must parse as a positive integer. For example, "8080" gives
                // WebProxy(host, 8080). A value of "", "0" or "abc" gives WebProxy(host), where
                // host is read as a URI string and may hold its own port.
                if (int.TryParse((string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\proxy", "port", ""), out port) && (port > 0))
                {
                    proxy = new WebProxy(host, port);
                }
                else
                {
                    proxy = new WebProxy(host);
                }

                //Determine if proxy authentication is required and configure
                string username = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\proxy", "username", "");
                // Credentials are attached only when a username is set, and the password may be
                // empty.
                if (!string.IsNullOrEmpty(username))
                {
                    string password = (string)LicenseUtils.GetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Digital River\\proxy", "password", "");
                    proxy.Credentials = new NetworkCredential(username, password);
                }

                //Return proxy configuration
                return proxy;
            }
            catch (Exception)
            {
            }

            //Proxy cannot be configured, return the default proxy
            return WebRequest.DefaultWebProxy;
        }

        /// <summary>
        /// Sends an Activate Volume License request to the license server.
        /// </summary>
        /// <param name="values">the form values</param>
        /// <returns><c>true</c> if the server accepted the request</returns>
        internal static bool ActivateVolumeLicensing(NameValueCollection values)
        {
            return SendVolumeLicensingRequest(ActivateVolumeLicenseUrl, values);
        }

        /// <summary>
        /// Like the other volume-license wrappers, this one only picks the endpoint.
        /// SendVolumeLicensingRequest either returns true or throws, so these methods never return
        /// false.
        /// </summary>
        internal static bool EnableVolumeLicensing(NameValueCollection values)
        {
            return SendVolumeLicensingRequest(EnableVolumeLicenseUrl, values);
        }

        internal static bool DisableVolumeLicensing(NameValueCollection values)
        {
            return SendVolumeLicensingRequest(DisableVolumeLicenseUrl, values);
        }

        internal static bool UpdateVolumeLicensing(NameValueCollection values)
        {
            return SendVolumeLicensingRequest(UpdateVolumeLicenseUrl, values);
        }

        internal static bool RenewSupportVolumeLicensing(NameValueCollection values)
        {
            return SendVolumeLicensingRequest(RenewSupportVolumeLicenseUrl, values);
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Sends a Volume License request to the license server.
        /// </summary>
        /// <param name="url">the Volume License request URL</param>
        /// <param name="values">the form values</param>
        /// <returns><c>true</c> if the license server returns an empty response, "OK", "ENABLED", "DISABLED", "UPDATED" or "RENEWED"</returns>
        /// <exception cref="Exception">if the server could not be contacted, or an internal error occurred, or validation failed</exception>
        private static bool SendVolumeLicensingRequest(string url, NameValueCollection values)
        {
            // These checks sit outside the try, so their ArgumentExceptions reach the caller
            // without being wrapped.
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException("URL is null or empty");
            }
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            string response = "";
            try
            {
                log.Debug("Request: " + url);

                using (WebClient client = new WebClient())
                {
                    // Set the required HTTP headers
                    client.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.5) Gecko/2008120122 Firefox/3.0.5");
                    // UploadValues posts the collection as URL-encoded name/value pairs, which
                    // matches this content type.
                    client.Headers.Add(HttpRequestHeader.ContentType, "application/x-www-form-urlencoded");

                    //Init proxy settings
                    client.Proxy = LicenseApi.GetProxy();

                    var bresponse = client.UploadValues(url, values); //Open URL, send form in name/value pairs, get response as byte array
                    response = Encoding.UTF8.GetString(bresponse);    //Create string representation, cleanup
                }

                log.Debug("Response: " + response);
                // An empty body counts as success. A non-empty body must exactly match one of the
                // five status tokens.
                if (!string.IsNullOrEmpty(response))
                {
                    if (!("OK".Equals(response) || "ENABLED".Equals(response) || "DISABLED".Equals(response) || "UPDATED".Equals(response) || "RENEWED".Equals(response)))
                    {
                        // This exception is caught by the catch (Exception) clause below, logged
                        // and wrapped again. The caller then sees "Failed to send Volume License
                        // request to server: Licensing portal returned an error: '...'".
                        throw new Exception("Licensing portal returned an error: '" + response + "'");
                    }
                }
                log.Info("Volume License command executed successfully.");
                return true;
            }
            catch (WebException webException)
            {
                // Reads the error body for any HTTP status, unlike ParseErrorMessage, which reads
                // only 500s. Exceptions thrown in this clause skip the later catch clause, so they
                // are not logged here and reach the caller as they are.
                if (webException.Response != null)
                {
                    using (var reader = new StreamReader(webException.Response.GetResponseStream())) //Stream the HTML response
                    {
                        response = reader.ReadToEnd();
                    }
                }

                // With no response body, as on a timeout, only the WebException message goes into
                // the error.
                if (string.IsNullOrEmpty(response))
                {
                    throw new Exception("Licensing portal returned an error: " + webException.Message);
                }

                throw new Exception("Licensing portal returned an error: " + response + " (" + webException.Message + ")");
            }
            catch (Exception ex)
            {
                log.Error("An error occurred while sending Volume License request to server");
                log.Error(ex);
                throw new Exception("Failed to send Volume License request to server: " + ex.Message);
            }
        }

        /// <summary>
        /// Parses the response message from a WebException object returned by a call to the license API.
        /// </summary>
        /// <param name="webException">the WebException</param>
        /// <returns>the error message; empty string if no internal server error (HTTP error code 500) occured</returns>
        private static string ParseErrorMessage(WebException webException)
        {
            /*
             * Error responses from the license API are of the form:
             * The remote server returned an error: (500) Internal Server Error.
             * <ERROR MESSAGE>
             * */
            string response = "";
            try
            {
                // Only ProtocolError means the server sent an HTTP response. Among those, only a
                // 500 has its body read, and any other status returns "".
                if (webException.Status == WebExceptionStatus.ProtocolError)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)webException.Response;
                    if (httpResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        using (var reader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            response = reader.ReadToEnd();
                            log.Error("License API has denied the request: " + response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("An error occurred while parsing error message from license server");
                log.Error(ex);
            }
            return response;
        }

        #endregion
    }
}
