using System;

namespace OnlineServicesLib
{
    /// <summary>
    /// Settings of the online picture service, stored as JSON under the onlinePicture tag.
    /// </summary>
    public class OnlinePictureConfiguration
    {
        public bool useFeature { get; set; }
        /// <summary>
        /// Client token from the cloud service; requested on the first save.
        /// </summary>
        public String token { get; set; }
        public String mailFrom { get; set; }
        public String mailSubject { get; set; }
        public String mailBody { get; set; }
        /// <summary>
        /// Customer column that holds the mail address.
        /// </summary>
        public String mailColumn { get; set; }
        public String testMailAddr { get; set; }
        /// <summary>
        /// Days the upload link stays valid (1 to 365 in ucOnlinePicture).
        /// </summary>
        public int linkValidDays { get; set; }
        public int userId { get; set; }
        public String userName { get; set; }
    }
}
