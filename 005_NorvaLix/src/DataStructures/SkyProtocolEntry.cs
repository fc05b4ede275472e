/*
 * Holds one protocol record: the user action with its result and description, card type number,
 * version and name, software and database versions, user, date, mapping ID and customer ID.
 */
using System;
using System.Numerics;

namespace NorvaLix.src.DataStructures
{
    public class SkyProtocolEntry
    {
        /// <summary>
        /// BigInteger has no fixed upper bound, so the ID is not limited to the int or long range.
        /// </summary>
        public BigInteger entryId;
        public UserAction userAction;
        public int result;
        public ProtocolDesc desc;
        public int cardtype;
        public int cardtypeVer;
        public string cardtypeName;
        public string swVersion;
        public int dbVersion;
        public int userId;
        public DateTime date;
        public string additionalDesc;
        public int mappingID;
        public string customerId = "";

        public SkyProtocolEntry() { }
    }
}
