/*
 * Holds one element of a database filter: the customer or system column it targets, whether it
 * filters the protocol, its filter type and condition, and the values to compare against, such as
 * card type IDs and single or ranged dates.
 */
using NorvaLix.src.Database;
using System;
using System.Collections.Generic;

namespace NorvaLix.src.DataStructures
{ 
    public class DbFilterElement
    {
        public CustomerField customerColumn;
        public string customerColumnLink = "";
        public SystemField systemColumn;
        public bool isProtocolFilter;
        public int protocolValue;

        public DbFilterElementType filterType;
        public DbFilterCondition condition;
        public string notNullValue;
        

        public List<int> cardTypeIds;
        public DateTime specificDate;
        public DateTime dateFrom;
        public DateTime dateTo;

        public bool linkedToCustomer;

        /// <summary>
        /// Starts with an empty cardTypeIds list and an empty notNullValue, so callers can add IDs
        /// or read the string without a null check; the three dates keep their default,
        /// DateTime.MinValue, until set.
        /// </summary>
        public DbFilterElement()
        {
            cardTypeIds = new List<int>();
            notNullValue = "";
        }
    }
}
