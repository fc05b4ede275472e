/*
 * Plain data-holder classes for customer card records, their column descriptions and per-column UI
 * settings, with no logic beyond constructor defaults. A CCustomerData record holds two lists that
 * pair a raw value with a field descriptor: CustomerDBData with CustomerField, and SystemDBData
 * with SystemField. Both descriptor kinds carry a ColumnConfiguration, which nests an
 * AdvancedDropdownConfig holding DropDownValue entries. Constructors pre-create the lists and
 * nested objects so callers can add to them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// CLASS FOR STORING CLIENT MAC ADDRESS AND LOCK OBTENTION DATE FOR DATABASE UPDATES
    /// </summary>
    public class ClientLock
    {
        public int clientLockID;

        public string physAddr;
        public DateTime lockTimestamp;


        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so a lock that has not been filled in carries
        /// the earliest representable timestamp, and an ID of 0.
        /// </summary>
        public ClientLock()
        {
            clientLockID = 0;
            physAddr = "";
            lockTimestamp = new DateTime();
        }
    }


    public class UserCustomSettings
    {
        public int userId;

        public List<ColumnOrder> savedOrder;
        /// <summary>
        /// userId is left at 0 until assigned, and savedOrder starts empty rather than null.
        /// </summary>
        public UserCustomSettings()
        {
            savedOrder = new List<ColumnOrder>();
        }
    }

    public class ColumnOrder
    {
        public string columnName;

        public int displayedIndex;
    }

    /// <summary>
    /// DATA RELATED TO ONE COLUMN OF CARD DATA
    /// </summary>
    public class CustomerField
    {
        public string name = "";
        public string localeName = "";
        public ColumnConfiguration configuration = new ColumnConfiguration();

        public DRAROTIA.Core.Enums.DB_DataType type;
        public string maxLen;
        public string unknownType = "";
    }

    public class CustomerDBData
    {
        /// <summary>
        /// Typed as object, so any boxed value fits; the declared data type travels separately in
        /// column.type.
        /// </summary>
        public object value;
        public CustomerField column = new CustomerField();
    }

    public class SystemDBData
    {
        public object value;
        /// <summary>
        /// Unlike value, displayValue has no initializer and stays null until set.
        /// </summary>
        public string displayValue;
        public SystemField column = new SystemField();
    }



    public class CCustomerData
    {
        /// <summary>
        /// Only primaryKeyValue defaults to an empty string; primaryKeyColumn and customerTable
        /// start null, and cardtype and mappingID start at 0.
        /// </summary>
        public string primaryKeyValue = "";
        public List<CustomerDBData> customerDataList;
        public List<SystemDBData> systemDataList;
        public int cardtype;
        public string primaryKeyColumn;
        public int mappingID;
        public string customerTable;


        /// <summary>
        /// Both lists start empty, so a new record holds no column values until entries are added.
        /// </summary>
        public CCustomerData()
        {
            customerDataList = new List<CustomerDBData>();
            systemDataList = new List<SystemDBData>();
        }
    }

    /// <summary>
    /// DATA RELATED TO ONE SYSTEM COLUMN OF CARD DATA
    /// </summary>
    public class SystemField
    {
        public string systemFieldName;
        public string localeName;
        public ESystemField systemField;
        public DB_DataType type;
        public ColumnConfiguration configuration = new ColumnConfiguration();
    }

    public class PreDefColVal
    {
        public int id;
        public string customerColumn;
        public string value;
    }

    /// <summary>
    /// designates configuration as related to database mapping
    /// </summary>
    public class ColumnConfiguration
    {
        public int id { get; set; }
        public string name { get; set; }
        public Boolean isVisible { get; set; }
        public Boolean isBlocked { get; set; }
        public Boolean isRequired { get; set; }
        public AdvancedDropdownConfig AdvancedDropdownConfig { get; set; }
        public string mapToColumn { get; set; }
        public string nameAlias { get; set; }
        public Boolean isRequiredCardtype { get; set; }
        public List<int> requiredCardtypes { get; set; }
        public Boolean UIReadonly { get; set; }

        /// <summary>
        /// The four Boolean flags and UIReadonly keep their default of false, id is 0, and name and
        /// mapToColumn stay null; only the list, the alias and the dropdown config get values here.
        /// </summary>
        public ColumnConfiguration()
        {
            requiredCardtypes = new List<int>();
            nameAlias = "";
            AdvancedDropdownConfig = new AdvancedDropdownConfig();
        }
    }
    public class AdvancedDropdownConfig
    {
        public DropdownMode Mode { get; set; }
        /// <summary>
        /// User can give input that is not an option in the dropdown
        /// TRUE = user can input anything he wants
        /// FALSE = user can only select from the dropdown
        /// </summary>
        public Boolean UserInputAllowed { get; set; }
        public List<DropDownValue> DropDownValues { get; set; }
        internal List<string> DisplayedValues { get; set; }

        /// <summary>
        /// A new config has its dropdown mode set to DISABLED with free input allowed and no
        /// values. DisplayedValues is internal, so code outside this assembly cannot read or set
        /// it.
        /// </summary>
        public AdvancedDropdownConfig()
        {
            DropDownValues = new List<DropDownValue>();
            UserInputAllowed = true;
            Mode = DropdownMode.DISABLED;
            DisplayedValues = new List<string>();
        }
    }

    public class DropDownValue
    {
        public string displayedValue { get; set; }
        public string databaseValue { get; set; }
    }

    public class ProtocolData
    {
        public string columnName { get; set; }
        public string columnValue { get; set; }
    }
}
