using System;

namespace OnlineServicesLib
{
    /// <summary>
    /// One row of ID_CloudService as DatabaseConnector reads it. id is the row's requestId and
    /// cloudServiceId the id the cloud service gave the request.
    /// </summary>
    public class ExternalImageRequest
    {
        public int id { get; set; }
        public String customerId { get; set; }
        public String imgObj { get; set; }
        public String sigObj { get; set; }
        public RequestType requestType { get; set; }
        public int cloudServiceId { get; set; }
    }
}
