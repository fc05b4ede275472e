using System;

namespace OnlineServicesLib
{
    /// <summary>
    /// Access back end of DatabaseConnector (dbType 1), the twin of C_MSSQL. The Access back end
    /// is not written yet: Connect throws NotSupportedException, which every DatabaseConnector
    /// method catches before it reaches any other call, so with an Access system database the
    /// online services read empty configurations and write nothing. Disconnect stays the base
    /// no-op, because DatabaseConnector also calls it from its catch and finally blocks.
    /// </summary>
    public class C_ACCESS : C_DBBase
    {
        public C_ACCESS(String server, String port, String databasename, String schema, String user, String password, Boolean encrypt, Boolean useWindowsAuth)
            : base(server, port, databasename, schema, user, password, encrypt, useWindowsAuth)
        { }

        public override void Connect()
        {
            throw new NotSupportedException("The MS Access back end of the online services is not available.");
        }
    }
}
