/*
 * Assigns explicit numbers 0 to 16 to settings in two groups: a customer database connection and a
 * system database connection.
 */
namespace NorvaLix.src.Configuration
{
    public enum ConfigParams
    {
        customerDBType = 0,
        customerServer = 1,
        customerPort = 2,
        customerEncrypt = 3,
        customerUseWindowsAuth = 4,
        customerUser = 5,
        customerPassword = 6,
        customerDB = 7,
        customerTable = 8,
        /// <summary>
        /// Values 9 to 16 make up the system group, which has no database or table entry like those
        /// at 7 and 8.
        /// </summary>
        systemUseCustomerConnection = 9,
        systemDBType = 10,
        systemServer = 11,
        systemPort = 12,
        systemEncrypt = 13,
        systemUseWindowsAuth = 14,
        systemUser = 15,
        systemPassword = 16
    }
}
