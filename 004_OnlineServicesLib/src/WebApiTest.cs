/*
 * Posts front and back layout values plus a set of data entries to a local web service and saves
 * the PDF it returns. TryWebApi copies its arguments into an IDServiceObject, sends it as a JSON
 * POST, reads the reply as a JSON string holding Base64 and writes the decoded bytes to a file.
 * FR_WebObject and CustomerObject are plain data shapes. The enums list fixed names for languages,
 * service types, commands, request types, statuses and service configuration fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace OnlineServicesLib
{
    public static class WebApiTest
    {
        /// <summary>
        /// Runs synchronously; errors from GetRequestStream or GetResponse propagate to the caller.
        /// </summary>
        public static void TryWebApi(string front, string back, Dictionary<string, object> data)
        {
            var serviceObject_ = new IDServiceObject();

            serviceObject_.layoutFront = front;
            serviceObject_.layoutBack = back;
            // Keys come from a dictionary, so they are unique and Add cannot hit a duplicate here.
            foreach(var item_ in data)
            {
                serviceObject_.data.Add(item_.Key, item_.Value);
            }
            string json_ = Newtonsoft.Json.JsonConvert.SerializeObject(serviceObject_);

            WebRequest request = WebRequest.Create("https://localhost:7104/GetIdServicePDF");
            request.Method = "POST";
            
            // Serializing the Newtonsoft output again turns it into a JSON string literal, e.g.
            // {"a":1} becomes "{\"a\":1}", so the server receives a string it must parse once
            // more.
            var json_string = System.Text.Json.JsonSerializer.Serialize(json_);
            var data_ = Encoding.UTF8.GetBytes(json_string);
            request.ContentType = "application/json";
            // Uses the UTF-8 byte count, not the character count, so the length matches the bytes
            // written.
            request.ContentLength = data_.Length;

            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data_, 0, data_.Length);
            }
            WebResponse response = request.GetResponse();
            string json = "";
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
            {
                json = streamReader.ReadToEnd();
            }

            response.Close();
            // A reply that is not a JSON string, or a null or non-Base64 value, makes this line or
            // FromBase64String throw.
            var test = System.Text.Json.JsonSerializer.Deserialize<string>(json);
            // The relative path resolves against the current working directory and replaces any
            // existing file.
            File.WriteAllBytes("Beidseitig.pdf", Convert.FromBase64String(test));
        }
    }

    public class IDServiceObject
    {
        public string layoutFront { get; set; }
        public string layoutBack { get; set; }
        public Dictionary<string, object> data { get; set; }
        public bool isRetransfer { get; set; }

        public IDServiceObject()
        {
            this.layoutFront = this.layoutBack = "";
            // Starts empty so TryWebApi can Add entries without a null check.
            data = new Dictionary<string, object>();
            isRetransfer = false;
        }
    }

    public class FR_WebObject
    {
        public string layout { get; set; }
        public List<CustomerObject> data { get; set; }

        public FR_WebObject()
        {
            this.data = new List<CustomerObject>();
            this.layout = "";
        }
    }

    public class CustomerObject
    {
        public string columnName { get; set; }
        public object columnValue { get; set; }

        public CustomerObject ()
        {
            this.columnName = "";
            this.columnValue = null;
        }
    }

    public enum Lang { DE, EN, ES, FR }

    public enum CloudServiceType { ExtImg, Wallet }

    public enum Command { ERR_Saving, ExtImg, Options, Mail, FeatureActive, Valid, FieldMail, TestMail, SendTestMail, MailFrom, MailSubject, MailBody, DoubleClickPlaceholder, AddrMissing, TestMailSent, walletHeader, validInYears }

    /// <summary>
    /// Aliases share values with the earlier names, e.g. WALLET_CREATE equals SendOrUpdateWallet,
    /// both 3.
    /// </summary>
    public enum RequestType { ExtImg, Signature, SendData, SendOrUpdateWallet, DeleteWallet, UpdateWalletIfExists, ExtImgRemoveBackground, EXTERNAL_IMG = ExtImg, WALLET_CREATE = SendOrUpdateWallet, WALLET_DELETE = DeleteWallet, WALLET_EXPIRATION_CHANGE = UpdateWalletIfExists, EXTERNAL_IMG_REMOVE_BG = ExtImgRemoveBackground }

    /// <summary>
    /// ExtImageReceivedOK and FETCHED are both 0, and Finished and FINISHED are both 1.
    /// </summary>
    public enum RequestStatus { FETCHED, FINISHED, WALLET_OK, ExtImageReceivedOK = FETCHED, Finished = FINISHED, WalletSetOK = WALLET_OK }

    public enum DBServiceConfig { configId, configTag, configValue, serviceVersion, onlinePicture, requestId, customerId, requestStatus, cloudServiceId, imgObj, imgSig, requestType, requestDate, deleteDate, autoImport, autoExport, wallet}
}
