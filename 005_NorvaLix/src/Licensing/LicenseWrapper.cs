/*
 * Keeps the current license in shared static state and answers feature and limit questions from
 * it. It also talks to the license web service with JSON bodies sent by HTTP POST. InitLicense
 * must run first: it rereads the configuration, rebuilds the system database wrapper and loads the
 * stored license into foundLicense. Until then every feature check returns false, including
 * MagicButtonActive, and the credit calls return without contacting the server. The option checks
 * scan foundLicense.options for one enum value, while isLicenced combines activity, registration
 * key, database types, MAC address, server name and validity dates. Every web call uses the same
 * URL base, the optional proxy and the same Basic authorization header.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.Json;

namespace NorvaLix.src.Licensing
{
    public static class LicenseWrapper
    {
        /// <summary>
        /// Static initializers run in text order, so config is read before systemDb and customerDb
        /// are built from it.
        /// </summary>
        static IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
        /// <summary>
        /// Null until InitLicense loads a license, and every check below treats null as "no
        /// license".
        /// </summary>
        public static IDOLicense foundLicense = null;
        private static DatabaseWrapper systemDb = new DatabaseWrapper(config.systemDBConfig);
        /// <summary>
        /// InitLicense never rebuilds this wrapper, so customer queries keep the configuration read
        /// when the class was first used.
        /// </summary>
        private static DatabaseWrapper customerDb = new DatabaseWrapper(config.customerDBConfig);
        /// <summary>
        /// Basic credentials for the web service, built as the Base64 form of a fixed UTF-8 string
        /// and sent as the Authorization header on every request.
        /// </summary>
        private static string authStr = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("LICENSE_USER:LICENSE_TOKEN_PLACEHOLDER"));
        private static string url = "https://license.example";
        private static bool isActive = true;

        /// <summary>
        /// Rereads the configuration and replaces systemDb before loading the license, so a changed
        /// system database takes effect here, while customerDb is left as it was.
        /// </summary>
        public static void InitLicense()
        {
            config = ConfigWrapper.GetConfigData(false);
            systemDb = new DatabaseWrapper(config.systemDBConfig);
            foundLicense = systemDb.GetLicense();
        }

        /// <summary>
        /// Returns an empty string rather than null when no license is loaded.
        /// </summary>
        public static string GetCommissionName()
        {
            string ret = "";

            if (foundLicense != null)
                ret = foundLicense.commissionName;

            return ret;
        }

        /// <summary>
        /// Adds up the credits of every entry in onlinePictureCredits, so entries of 10 and 5 give
        /// 15. The result is 0 when no license is loaded or the list is empty.
        /// </summary>
        public static int GetOnlinePictureCredits()
        {
            int ret = 0;

            if (foundLicense != null)
            {
                foreach (PictureCredit credit in foundLicense.onlinePictureCredits)
                {
                    ret += credit.credits;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same summing as GetOnlinePictureCredits, but over the license's credits list instead.
        /// </summary>
        public static int GetOnlinePictureCreditsExtra()
        {
            int ret = 0;

            if (foundLicense != null)
            {
                foreach (PictureCredit credit in foundLicense.credits)
                {
                    ret += credit.credits;
                }
            }

            return ret;
        }

        /// <summary>
        /// Only the first ONLINER_LICENCE option counts, and its isActive flag is the answer. The
        /// result is false when the option is missing.
        /// </summary>
        public static bool OnlineServicesActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.ONLINER_LICENCE)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Needs both an active ONLINER_LICENCE option and a true result from
        /// OnlineServiceWorker.ExtImageFeatureActive(). The second call is skipped when the option
        /// is inactive.
        /// </summary>
        public static bool OnlinePictureServiceActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.ONLINER_LICENCE)
                    {
                        ret = option.isActive;
                        if (!ret)
                            break;
                        ret = OnlineServiceWorker.ExtImageFeatureActive();
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns false in every case, whatever the license holds.
        /// </summary>
        public static bool WalletActive()
        {
            bool ret = false;
            return ret;
        }

        /// <summary>
        /// True only when the first ONLINER_LICENCE option is active and
        /// OnlineServiceWorker.ConfigTablesExist() also reports true. This check shares that option
        /// with OnlineServicesActive and has none of its own.
        /// </summary>
        public static bool CloudServiceActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.ONLINER_LICENCE)
                    {
                        ret = option.isActive;
                        if (!ret)
                            break;
                        if(!OnlineServiceWorker.ConfigTablesExist())
                        {
                            ret = false;
                            break;
                        }
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the separate ONLINER_LICENCE_EXT option, independent of the base ONLINER_LICENCE
        /// option.
        /// </summary>
        public static bool OnlinePictureExtraServiceActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.ONLINER_LICENCE_EXT)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first UNIC10_DATA option decides. A license without that option gives false.
        /// </summary>
        public static bool UniC10EncodingActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.UNIC10_DATA)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first UNIC10_INTERFACE option decides. It is checked independently of UNIC10_DATA.
        /// </summary>
        public static bool UniC10InterfaceActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.UNIC10_INTERFACE)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first PRINT_REPORT option decides, and the result is false when it is missing.
        /// </summary>
        public static bool PrintReportActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.PRINT_REPORT)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// The first AUTO_EXPORT option decides, and the result is false when it is missing.
        /// </summary>
        public static bool AutoExportActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.AUTO_EXPORT)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first ACTIVE_DIRECTORY option decides, and the result is false when it is missing.
        /// </summary>
        public static bool ActiveDirectoryActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.ACTIVE_DIRECTORY)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first MAINTENANCE_CONTRACT option decides, and the result is false when it is
        /// missing.
        /// </summary>
        public static bool MaintenanceContractActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                foreach (LicenseOption option in foundLicense.options)
                {
                    if (option.option == DRAROTIA_Option.MAINTENANCE_CONTRACT)
                    {
                        ret = option.isActive;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Unlike the checks above, every HYBRID_CONNECT option is visited and the last one
        /// decides, with false when there are none. An exception during enumeration keeps whatever
        /// value was reached so far. isLicenced relies on this for on-premise licenses with a MySQL
        /// customer database.
        /// </summary>
        public static bool HybridConnectActive()
        {
            bool ret = false;

            if (foundLicense != null)
            {
                try
                {
                    foreach (LicenseOption option in foundLicense.options.Where(x => x.option == DRAROTIA.Core.Enums.DRAROTIA_Option.HYBRID_CONNECT))
                    {
                        ret = option.isActive;
                    }
                }
                catch (Exception ex)
                {

                }
            }

            return ret;
        }

        public static bool MagicButtonActive()
        {
            bool ret = false;
            if (foundLicense != null)
            {
                // Starts at true, so a loaded license without any MAGIC_BUTTON option enables the
                // feature. Any matching option overrides that, and the last one wins.
                ret = true;
                try
                {
                    foreach (LicenseOption option in foundLicense.options.Where(x => x.option == DRAROTIA.Core.Enums.DRAROTIA_Option.MAGIC_BUTTON))
                    {
                        ret = option.isActive;
                    }
                }
                catch (Exception ex)
                {

                }
            }
            return ret;
        }

        /// <summary>
        /// Writes a new license through systemDb and leaves foundLicense unchanged. The checks only
        /// see stored changes after InitLicense reloads the license.
        /// </summary>
        public static void ActivateLicense(IDOLicense license)
        {
            systemDb.InsertNewLicense(license);
        }

        /// <summary>
        /// Stores the changes through systemDb only. foundLicense stays as loaded until InitLicense
        /// runs again.
        /// </summary>
        public static void UpdateLicense(IDOLicense license)
        {
            systemDb.UpdateLicense(license);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failing one decides. typeMatchFail is
        /// only ever set to true, so the caller must start it at false. Example: an ONPREMISE
        /// license with a MySQL customer database and no active HYBRID_CONNECT option returns false
        /// with typeMatchFail set, before any MAC or server check.
        /// </summary>
        public static bool isLicenced(ref bool typeMatchFail)
        {
            bool isLicenced = true;

            if (foundLicense == null)
                return false;

            //if license is not marked as active in server --> not active
            if (!foundLicense.isActive)
                return false;

            //if license has no reg key --> not licenced
            if (String.IsNullOrEmpty(foundLicense.regKey))
                return false;

            // A single-PC license on an MSSQL system database is reported as a type mismatch
            // rather than a plain failure.
            if (config.systemDBConfig.dbType == DB_TYPE.MSSQL && foundLicense.type == SoftwareType.SINGLE_PC)
            {
                typeMatchFail = true;
                return false;
            }
            // HybridConnectActive is evaluated only when the first two conditions already hold,
            // because of short-circuit evaluation.
            if ((foundLicense.type == SoftwareType.ONPREMISE && config.customerDBConfig.dbType == DB_TYPE.MYSQL && !HybridConnectActive()))
            {
                typeMatchFail = true;
                return false;
            }
            //if licence is for single pc --> check only mac address
            if (foundLicense.type == SoftwareType.SINGLE_PC)
            {
                // For single-PC licenses the MAC match is the whole result. The server name and
                // validity dates are not checked.
                return MACAddrMatches();
            }
            //if database is SQLite --> check mac addr
            if (config.systemDBConfig.dbType == DB_TYPE.SQLITE)
            {
                // Any SQLite system database also uses only the MAC match, whatever the license
                // type, once the mismatch checks above have passed.
                return MACAddrMatches();
            }

            //licensed server name does not match actual server
            if(!config.systemDBConfig.server.ToLower().Equals(foundLicense.regServer.ToLower()))
                return false;

            //if validity time span is set and not valid --> not licenced
            if ((foundLicense.validFrom != null && foundLicense.validFrom > DateTime.Now) || (foundLicense.validTo != null && foundLicense.validTo < DateTime.Now))
                return false;

            // Reached only by setups that are neither SQLite nor single-PC. The configured server
            // equals regServer, compared case-insensitively through ToLower, and the current time
            // lies between the validity dates.
            return isLicenced;
        }

        /// <summary>
        /// Gathers the MAC of every network interface plus the one from HardwareAnalyzer, strips
        /// colons and removes duplicates. It returns true if any non-empty entry equals the
        /// registered physicalAddr exactly, which is a case-sensitive comparison. For example,
        /// "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E", the form PhysicalAddress.ToString()
        /// produces.
        /// </summary>
        private static bool MACAddrMatches()
        {
            List<string> localMacAddr = new List<string>();
            try
            {
                // If interface enumeration throws, the list stays empty and only the
                // HardwareAnalyzer address is compared.
                localMacAddr = NetworkInterface.GetAllNetworkInterfaces().Select(nic => nic.GetPhysicalAddress().ToString()).ToList();
            }
            catch (Exception)
            {
            }
            string regMAC = foundLicense.physicalAddr.Replace(":", "");
            string curMacAddr = HardwareAnalyzer.RetrieveMACAddress().Replace(":", "");

            localMacAddr.Add(curMacAddr);
            localMacAddr = localMacAddr.Distinct().ToList();
            //if mac addr is not found --> not licensed
            bool ret = false;
            foreach (string mac in localMacAddr)
            {
                // Interfaces without a hardware address give an empty string. Skipping them means
                // an empty registered value can never match.
                if (!string.IsNullOrEmpty(mac) && mac.Equals(regMAC))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Limit of 5 layouts: 4 stored gives false, and 5 or more gives true. A failing count
        /// query leaves the result false.
        /// </summary>
        public static bool isMaxLayoutReached()
        {
            bool isReached = false;

            try
            {
                int numberOfLayouts = systemDb.GetLayoutCount();
                if (numberOfLayouts < 5)
                    isReached = false;
                else
                    isReached = true;
            }
            catch (Exception ex)
            {
            }


            return isReached;
        }

        /// <summary>
        /// Only SQLite system databases have this limit of 10 layouts, and any other type returns
        /// false at once. For example, 9 layouts give false and 10 give true. A query error leaves
        /// the result false.
        /// </summary>
        public static bool IsMaxReachedForBasic()
        {
            bool ret = false;

            try
            {
                if (config.systemDBConfig.dbType != DB_TYPE.SQLITE)
                {
                    return ret;
                }

                if (systemDb.GetLayoutCount() < 10)
                    ret = false;
                else
                    ret = true;
            }
            catch (Exception ex)
            {
            }

            return ret;
        }


        /// <summary>
        /// Counts the rows of config.customerTable through customerDb against a limit of 30: 29
        /// gives false, and 30 gives true. Errors leave the result false.
        /// </summary>
        public static bool isMaxCustomerReached()
        {
            bool isReached = false;

            try
            {
                int numberOfCustomers = customerDb.GetCustomerEntriesCount(config.customerTable);
                if (numberOfCustomers < 30)
                    isReached = false;
                else
                    isReached = true;
            }
            catch (Exception ex)
            {
            }


            return isReached;
        }

        /// <summary>
        /// Posts the serial number as a JSON string to FindLicense and deserializes the response
        /// body into a license. Any exception, whether from the network or from parsing, is logged
        /// and yields a new empty IDOLicense instead of being thrown.
        /// </summary>
        public static IDOLicense GetLicenseOnline(string SNR)
        {
            IDOLicense license = new IDOLicense();
            try
            {
                WebRequest request = WebRequest.Create(url + "/FindLicense");
                // A proxy is set only when the option is on and GetCurrentProxy returns one.
                // Otherwise the request keeps its default proxy settings.
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        request.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<string>(SNR);
                // ContentLength below comes from this byte count, not the string length, because
                // non-ASCII characters take more than one UTF-8 byte.
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = byteArray.Length;
                request.PreAuthenticate = true;
                // The header is added by hand, so the credentials go out with the first request
                // instead of waiting for a challenge.
                request.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = request.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }


                // Get the response.
                WebResponse response = request.GetResponse();

                string responseFromServer = "";
                // Get the stream containing content returned by the server.
                // The using block ensures the stream is automatically closed.
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // Read the content.
                    responseFromServer = reader.ReadToEnd();
                }

                // Close the response.
                response.Close();

                // The response's JSON names must match IDOLicense's member names exactly, because
                // the default JsonSerializer options compare names case-sensitively.
                license = JsonSerializer.Deserialize<IDOLicense>(responseFromServer);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("WebRequest (Get License)", ex.Message, LogType.ERROR);
                license = new IDOLicense();
            }
            return license;
        }

        /// <summary>
        /// Sends the whole license as JSON to RegisterLicense and ignores the response body.
        /// Success only means no exception occurred, and an error status throws from GetResponse,
        /// which returns false.
        /// </summary>
        public static bool RegisterOnline(IDOLicense license)
        {
            bool success = true;
            try
            {
                WebRequest request = WebRequest.Create(url + "/RegisterLicense");
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        request.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<IDOLicense>(license);
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = byteArray.Length;
                request.PreAuthenticate = true;
                request.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = request.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // Get the response.
                WebResponse response = request.GetResponse();
                // Close the response.
                response.Close();

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("WebRequest (Register License)", ex.Message, LogType.ERROR);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Sends one JSON string made of the serial number and version joined by '#', so serial
        /// "A1" and version "2.0" send "A1#2.0" in quotes. Failures are only logged, and the caller
        /// gets no signal.
        /// </summary>
        public static void SendVersionInfo(IDOLicense license, string ver)
        {
            try
            {
                WebRequest request = WebRequest.Create(url + "/UpdateSoftwareVersion");
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        request.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<string>(license.serialNumber + "#" + ver);
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = byteArray.Length;
                request.PreAuthenticate = true;
                request.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = request.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // Get the response.
                WebResponse response = request.GetResponse();
                // Close the response.
                response.Close();

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("WebRequest (Update Version Info)", ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// regDeleteDate is set on the caller's object before the request, so it stays set even
        /// when the call fails and false is returned.
        /// </summary>
        public static bool ClearLicenseOnline(IDOLicense license)
        {
            bool success = true;
            try
            {
                license.regDeleteDate = DateTime.Now;
                WebRequest request = WebRequest.Create(url + "/ClearLicense");
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        request.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<IDOLicense>(license);
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                request.ContentLength = byteArray.Length;
                request.PreAuthenticate = true;
                request.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = request.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // Get the response.
                WebResponse response = request.GetResponse();
                // Close the response.
                response.Close();

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("WebRequest (Clear License)", ex.Message, LogType.ERROR);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns 0 without any network call when no license is loaded. It returns -1 when the
        /// request or the parsing fails, and otherwise the server's count. CreditsCheckThread posts
        /// whichever of these it gets.
        /// </summary>
        public static int GetRemainingCredits(DRAROTIA_Option option)
        {
            int ret = 0;
            if (foundLicense == null)
                return 0;
            // The request body carries the license serial number and the option whose credits are
            // asked for.
            IDO_CreditRequest request = new IDO_CreditRequest();
            request.licenseSNR = foundLicense.serialNumber;
            request.option = option;
            try
            {
                WebRequest webRequest = WebRequest.Create(url + "/GetNewAvailableCredits");
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        webRequest.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                webRequest.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<IDO_CreditRequest>(request);
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                webRequest.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                webRequest.ContentLength = byteArray.Length;
                webRequest.PreAuthenticate = true;
                webRequest.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = webRequest.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // Get the response.
                WebResponse response = webRequest.GetResponse();

                string responseFromServer = "";
                // Get the stream containing content returned by the server.
                // The using block ensures the stream is automatically closed.
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // Read the content.
                    responseFromServer = reader.ReadToEnd();
                }

                // Close the response.
                response.Close();

                // The body must be a bare JSON number such as 42. Anything else throws and becomes
                // -1.
                ret = JsonSerializer.Deserialize<int>(responseFromServer);
            }
            catch (Exception ex)
            {
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// Posts the license serial number and option to InsertRequest. The response is read and
        /// discarded, errors are only logged, and nothing is sent when no license is loaded.
        /// </summary>
        public static void SetRequested(DRAROTIA_Option option)
        {
            if (foundLicense == null)
                return;
            IDO_CreditRequest request = new IDO_CreditRequest();
            request.licenseSNR = foundLicense.serialNumber;
            request.option = option;
            try
            {
                WebRequest webRequest = WebRequest.Create(url + "/InsertRequest");
                if (frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices)
                {
                    WebProxy proxy = frmMainApp.GetSysConfig().advancedSettings.GetCurrentProxy();
                    if (proxy != null)
                    {
                        webRequest.Proxy = proxy;
                    }
                }
                // Set the Method property of the request to POST.
                webRequest.Method = "POST";
                // Create POST data and convert it to a byte array.
                var json = JsonSerializer.Serialize<IDO_CreditRequest>(request);
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(json);
                // Set the ContentType property of the WebRequest.
                webRequest.ContentType = "application/json";
                // Set the ContentLength property of the WebRequest.
                webRequest.ContentLength = byteArray.Length;
                webRequest.PreAuthenticate = true;
                webRequest.Headers.Add("Authorization", "Basic " + authStr);
                // Get the request stream.
                using (Stream dataStream = webRequest.GetRequestStream())
                {
                    // Write the data to the request stream.
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // Get the response.
                WebResponse response = webRequest.GetResponse();

                string responseFromServer = "";
                // Get the stream containing content returned by the server.
                // The using block ensures the stream is automatically closed.
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // Read the content.
                    responseFromServer = reader.ReadToEnd();
                }

                // Close the response.
                response.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("WebRequest (Set Requested)", ex.Message, LogType.ERROR);
            }

        }

    }
}
