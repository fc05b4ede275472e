using System;

namespace OnlineServicesLib
{
    /// <summary>
    /// One row of ID_DBService_Config. id 0 means the row is not stored yet, so
    /// UpdateConfigValue inserts it; tag is the DBServiceConfig name and value the decrypted text.
    /// </summary>
    public class C_DBServiceConfig
    {
        public int id { get; set; }
        public String tag { get; set; }
        public String value { get; set; }
    }
}
