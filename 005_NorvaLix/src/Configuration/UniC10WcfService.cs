using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// Client of the UniC10 web service (users, customers, commissions and coding protocols).
    /// Every method is one SOAP 1.1 call over HTTP to the address set with SetUniC10Connection;
    /// arguments and results are written as XML elements named after the parameters. A SOAP
    /// fault or a failed connection throws, and the callers treat any exception as a failed
    /// call.
    /// </summary>
    public class UniC10WcfService
    {
        private static readonly XNamespace soapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace serviceNamespace = "http://tempuri.org/";
        private const string contractName = "IUniC10Service";

        private string server = "";
        private string port = "";
        private NetworkCredential credentials;

        public UniC10WcfService()
        {
        }

        /// <summary>
        /// Only stores the values; the address is built on each call, so a missing or wrong
        /// address shows up as a failing call. server is a host name or a full URL, port is
        /// added when it is not empty.
        /// </summary>
        public void SetUniC10Connection(string server, string port, string user, string password)
        {
            this.server = server ?? "";
            this.port = port ?? "";
            credentials = new NetworkCredential(user, password);
        }

        public UniC10User GetUser(string userName)
        {
            XElement response = Call("GetUser", Arg("userName", userName));
            return Read<UniC10User>(response, "GetUserResult");
        }

        public string[] GetUserNames()
        {
            XElement response = Call("GetUserNames");
            return Read<string[]>(response, "GetUserNamesResult");
        }

        public UniC10Customer[] GetCustomers(int transponderType)
        {
            XElement response = Call("GetCustomers", Arg("transponderType", transponderType));
            return Read<UniC10Customer[]>(response, "GetCustomersResult");
        }

        public UniC10Customer[] GetCustomersByUser(int transponderType, int userId)
        {
            XElement response = Call("GetCustomersByUser", Arg("transponderType", transponderType), Arg("userId", userId));
            return Read<UniC10Customer[]>(response, "GetCustomersByUserResult");
        }

        public UniC10Commission GetCommission(uint commissionID, uint customerID, string customerName)
        {
            XElement response = Call("GetCommission", Arg("commissionID", commissionID), Arg("customerID", customerID), Arg("customerName", customerName));
            return Read<UniC10Commission>(response, "GetCommissionResult");
        }

        /// <summary>
        /// The commission is the filter; the service returns the commissions matching it.
        /// </summary>
        public UniC10Commission[] GetCommissions(UniC10Commission commission)
        {
            XElement response = Call("GetCommissions", Arg("commission", commission));
            return Read<UniC10Commission[]>(response, "GetCommissionsResult");
        }

        public ProtocolSelection[] GetProtocolSelection(uint commissionID)
        {
            XElement response = Call("GetProtocolSelection", Arg("commissionID", commissionID));
            return Read<ProtocolSelection[]>(response, "GetProtocolSelectionResult");
        }

        /// <summary>
        /// The service fills in the details of the protocol and sends it back.
        /// </summary>
        public void GetProtocolDetailWithoutCounter(ref ProtocolSelection protocol, List<uint> commissionIDs)
        {
            XElement response = Call("GetProtocolDetailWithoutCounter", Arg("protocol", protocol), Arg("commissionIDs", commissionIDs));
            protocol = Read<ProtocolSelection>(response, "protocol");
        }

        /// <summary>
        /// Creates a coding batch; the returned protocol carries its codingBatchID.
        /// </summary>
        public void CreateNewProtocol(string batchName, uint commissionVersionID, List<uint> commissionVersionIDs, ref ProtocolSelection protocol)
        {
            XElement response = Call("CreateNewProtocol", Arg("batchName", batchName), Arg("commissionVersionID", commissionVersionID),
                                     Arg("commissionVersionIDs", commissionVersionIDs), Arg("protocol", protocol));
            protocol = Read<ProtocolSelection>(response, "protocol");
        }

        public void SaveCardToProtocol(List<ProtocolCard> cards, uint codingBatchID, ushort codedByUser, string softwareVersion, string machineName, string comment,
                                       out List<ProtocolRow> protocolRows, out int blockedRows)
        {
            XElement response = Call("SaveCardToProtocol", Arg("cards", cards), Arg("codingBatchID", codingBatchID), Arg("codedByUser", codedByUser),
                                     Arg("softwareVersion", softwareVersion), Arg("machineName", machineName), Arg("comment", comment));
            protocolRows = Read<List<ProtocolRow>>(response, "protocolRows") ?? new List<ProtocolRow>();
            blockedRows = Read<int>(response, "blockedRows");
        }

        private Uri GetServiceUri()
        {
            UriBuilder uri = new UriBuilder(server.Contains("://") ? server : "http://" + server);
            if (!string.IsNullOrEmpty(port))
            {
                uri.Port = int.Parse(port);
            }
            return uri.Uri;
        }

        /// <summary>
        /// Sends the operation with its arguments and returns the response element
        /// (&lt;operation&gt;Response) of the SOAP body.
        /// </summary>
        private XElement Call(string operation, params XElement[] args)
        {
            XDocument envelope = new XDocument(
                new XElement(soapNamespace + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "s", soapNamespace),
                    new XElement(soapNamespace + "Body",
                        new XElement(serviceNamespace + operation, args))));
            byte[] content = System.Text.Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetServiceUri());
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + serviceNamespace.NamespaceName + contractName + "/" + operation + "\"");
            request.Credentials = credentials;
            request.ContentLength = content.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }

            XDocument answer;
            try
            {
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    answer = XDocument.Load(stream);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // A SOAP fault comes with HTTP 500; its faultstring is the message to pass on.
                string message = ex.Message;
                using (WebResponse response = ex.Response)
                using (Stream stream = response.GetResponseStream())
                {
                    XElement fault = XDocument.Load(stream).Descendants("faultstring").FirstOrDefault();
                    if (fault != null)
                    {
                        message = fault.Value;
                    }
                }
                throw new WebException(message, ex);
            }

            XElement result = answer.Root?.Element(soapNamespace + "Body")?.Element(serviceNamespace + (operation + "Response"));
            if (result == null)
            {
                throw new InvalidDataException("UniC10: no response to " + operation);
            }
            return result;
        }

        private static XElement Arg<T>(string name, T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = serviceNamespace.NamespaceName });
            XDocument doc = new XDocument();
            using (XmlWriter writer = doc.CreateWriter())
            {
                serializer.Serialize(writer, value);
            }
            return doc.Root;
        }

        /// <summary>
        /// A value the service left out reads as the default of its type, as in a WCF client.
        /// </summary>
        private static T Read<T>(XElement response, string name)
        {
            XElement element = response.Element(serviceNamespace + name);
            if (element == null)
            {
                return default(T);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = serviceNamespace.NamespaceName });
            using (XmlReader reader = element.CreateReader())
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
