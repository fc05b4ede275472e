using System;
using System.Linq;
using DRAROTIA.Core.Enums;
using Xunit;

namespace NorvaLix.Tests
{
    public class CoreEnumsTests
    {
        [Fact]
        public void DbTypeSpellingsOfOneBackEndAreEqual_AccessIsZero()
        {
            // The settings dialogs assign MS_ACCESS, MsSql, MSSQL and ORACLE; the DatabaseWrapper
            // constructor switches on MDB/MSSQL/ORACLE and DBBase on ACCESS/SQL.
            Assert.Equal(0, (int)DB_TYPE.ACCESS);
            Assert.Equal(DB_TYPE.ACCESS, DB_TYPE.MS_ACCESS);
            Assert.Equal(DB_TYPE.MDB, DB_TYPE.MS_ACCESS);
            Assert.Equal(DB_TYPE.MSSQL, DB_TYPE.MsSql);
            Assert.Equal(DB_TYPE.SQL, DB_TYPE.MsSql);
            Assert.Equal(DB_TYPE.ORACLE, DB_TYPE.ODBC_ORACLE);
            Assert.Equal(3, new[] { DB_TYPE.ACCESS, DB_TYPE.MSSQL, DB_TYPE.ORACLE }.Distinct().Count());
            Assert.NotEqual(DB_TYPE.UNKNOWN, DB_TYPE.ACCESS);
        }

        [Fact]
        public void SqlNameEnumsGiveBackTheirOwnName()
        {
            // These names go into SQL through ToString(), so no two members may share a value.
            foreach (Type t in new[] { typeof(DB_Tables), typeof(DB_ColumnNames), typeof(ConfigTag), typeof(ConfigTable),
                typeof(ESystemField), typeof(RequiredCustomerFields), typeof(Col_Protocol), typeof(UserConfigType) })
            {
                foreach (string name in Enum.GetNames(t))
                    Assert.Equal(name, Enum.Parse(t, name).ToString());
            }
            // SystemTablesExist looks for default(DB_Tables), the version table every system DB has.
            Assert.Equal(DB_Tables.DB_VERSION, default(DB_Tables));
        }
    }
}
