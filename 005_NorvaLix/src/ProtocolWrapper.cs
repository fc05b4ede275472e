/*
 * Writes protocol entries to the system database on background threads, so the caller does not
 * wait for the database. CreateProtocolEntry and CreateProtocolEntrySettings pack their arguments
 * into a positional list, start a BackgroundWorker and return. Worker_DoWork and Worker_DoWork1
 * unpack that list and fill a SkyProtocolEntry with the software version, the current user's ID,
 * and the card type name and version. They then insert the entry. The lock only serialises
 * creating and starting workers, so several inserts can run at once, each with its own
 * DatabaseWrapper. Insert errors go to ErrorLog and never reach the caller.
 */
using System;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Database;
using System.Collections.Generic;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using System.ComponentModel;

namespace NorvaLix
{
    public static class ProtocolWrapper
    {
        /// <summary>
        /// Overwritten by every CreateProtocolEntry call; a worker that has started keeps running
        /// after the field moves on to the next one.
        /// </summary>
        private static BackgroundWorker worker;
        private static readonly object CriticalSection = new object();
        public static void CreateProtocolEntry(UserAction action, ProtocolDesc desc, string description = "", int res = 1, int cardtype = 0, CCustomerData customerEntry = null)
        {
            lock (CriticalSection)
            {
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);

                CCustomerData customer = null;

                // The worker gets a fresh copy holding only the key fields and, for each list
                // entry, just its column, so it does not share the caller's lists. The worker then
                // passes these copies to GetCustomerEntryData and GetSystemEntryData.
                if (customerEntry != null)
                {
                    customer = new CCustomerData();
                    customer.cardtype = customerEntry.cardtype;
                    customer.primaryKeyValue = customerEntry.primaryKeyValue;
                    customer.customerTable = customerEntry.customerTable;
                    customer.mappingID = customerEntry.mappingID;
                    customer.primaryKeyColumn = customerEntry.primaryKeyColumn;

                    customer.customerDataList = new List<CustomerDBData>();
                    customer.systemDataList = new List<SystemDBData>();

                    foreach (CustomerDBData cEntry in customerEntry.customerDataList)
                    {
                        CustomerDBData newCEntry = new CustomerDBData();
                        newCEntry.column = cEntry.column;
                        customer.customerDataList.Add(newCEntry);
                    }

                    foreach (SystemDBData sEntry in customerEntry.systemDataList)
                    {
                        SystemDBData newSEntry = new SystemDBData();
                        newSEntry.column = sEntry.column;
                        customer.systemDataList.Add(newSEntry);
                    }
                }



                // This order is the contract with Worker_DoWork, which reads indexes 0 to 5 by
                // position and casts each one; adding or reordering an argument means changing
                // both.
                List<object> args = new List<object>() { action, desc, description, res, cardtype, customer };
                worker.RunWorkerAsync(args);
            }
        }
        public static void CreateProtocolEntrySettings(UserAction action, ProtocolDesc desc, string customerID, string description = "", int res = 1)
        {
            lock (CriticalSection)
            {
                // A local worker with no completion handler; only its start happens inside the
                // lock.
                var w = new BackgroundWorker();
                w.DoWork += new DoWorkEventHandler(Worker_DoWork1);

                // Index 4 is the customer ID, which Worker_DoWork1 reads with Convert.ToString.
                List<object> args = new List<object>() { action, desc, description, res, customerID };
                w.RunWorkerAsync(args);
            }
        }
        private static void Worker_DoWork1(object? sender, DoWorkEventArgs e) {
            List<object> args = (List<object>)e.Argument;

            UserAction action = (UserAction)args[0];
            ProtocolDesc desc = (ProtocolDesc)args[1];
            string? additionalDesc = args[2] as string;
            int res = (int)args[3];
            string custID = System.Convert.ToString(args[4]);

            SkyProtocolEntry protEntry = new SkyProtocolEntry();
            // The mapping ID comes from the active table in the system configuration rather than
            // from a customer object.
            protEntry.mappingID = frmMainApp.GetSysConfig().activeTableID;
            protEntry.desc = desc;
            protEntry.additionalDesc = additionalDesc;
            protEntry.cardtype = 0;
            protEntry.customerId = custID;
            protEntry.result = res;

            string version = OfficeVersion.GetVersion();

            DRAROTIA.Core.Models.IDO360_User user = frmMainApp.GetCurrentUser();

            protEntry.swVersion = version;
            protEntry.userId = user.userId;

            var configData = ConfigWrapper.GetConfigData();

            DatabaseWrapper dbWrapperSystem = new DatabaseWrapper(configData.systemDBConfig);
            dbWrapperSystem.Connect();

            DatabaseWrapper dbWrapperCustomer = new DatabaseWrapper(configData.customerDBConfig);

            // The customer object comes from configuration, with only its primary key set to the
            // given ID; its card type then replaces the 0 set above.
            CCustomerData customerData = dbWrapperCustomer.InitCustomerDataObject(frmMainApp.GetSysConfig());
            customerData.primaryKeyValue = custID;

            protEntry.cardtype = customerData.cardtype;
            protEntry.cardtypeName = dbWrapperSystem.GetCardtypeName(customerData.cardtype);
            protEntry.cardtypeVer = dbWrapperSystem.GetCardtypeVersion(customerData.cardtype);

            // Only the insert is guarded. An exception from Connect or from the card type lookups
            // ends DoWork, and BackgroundWorker hands it to completion handlers, which this worker
            // does not have.
            try
            {
                
                protEntry.userAction = action;

                dbWrapperSystem.InsertProtocolEntry(protEntry, customerData);

                dbWrapperSystem.Disconnect();
            }
            catch (Exception ex)
            {
                dbWrapperSystem.Disconnect();
                ErrorLog.CreateEntry("Protocol", ex.Message, LogType.ERROR);
            }

        }
        /// <summary>
        /// Empty, so e.Error from Worker_DoWork is not inspected.
        /// </summary>
        private static void Worker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e) {
        }
        private static void Worker_DoWork(object? sender, DoWorkEventArgs e) {
            List<object> args = (List<object>)e.Argument;

            UserAction action = (UserAction)args[0];
            ProtocolDesc desc = (ProtocolDesc)args[1];
            string? additionalDesc = args[2] as string;
            try {
                // Cuts the text to at most 250 characters, then replaces each ';' with '_', which
                // keeps the length; a 300-character text becomes its first 250 characters. Null or
                // empty text is left as it is.
                if(!string.IsNullOrEmpty(additionalDesc)) {
                    if(additionalDesc.Length > 250) {
                        additionalDesc = additionalDesc.Substring(0, 250);
                    }
                    additionalDesc = additionalDesc.Replace(";", "_");
                }
            }
            catch(Exception) { };
            int res = (int)args[3];
            int cardtype = (int)args[4];
            // A null customer in the list casts to null, which gives mapping ID 0 and an empty
            // customer ID below.
            CCustomerData? customerEntry = (CCustomerData?)args[5];

            SkyProtocolEntry protEntry = new SkyProtocolEntry();
            protEntry.mappingID = customerEntry == null ? 0 : customerEntry.mappingID;
            protEntry.desc = desc;
            protEntry.additionalDesc = additionalDesc;
            protEntry.cardtype = cardtype;
            protEntry.customerId = customerEntry == null ? "" : customerEntry.primaryKeyValue;
            protEntry.result = res;

            string version = OfficeVersion.GetVersion();

            DRAROTIA.Core.Models.IDO360_User user = frmMainApp.GetCurrentUser();

            protEntry.swVersion = version;
            protEntry.userId = user.userId;

            var configData = ConfigWrapper.GetConfigData();

            DatabaseWrapper dbWrapperSystem = new DatabaseWrapper(configData.systemDBConfig);
            dbWrapperSystem.Connect();

            protEntry.cardtypeName = dbWrapperSystem.GetCardtypeName(cardtype);
            protEntry.cardtypeVer = dbWrapperSystem.GetCardtypeVersion(cardtype);

            // If reading customer or system data fails, the error is logged and the entry is still
            // inserted with whatever the customer object holds.
            if (customerEntry != null) {
                try {

                    DatabaseWrapper dbWrapperCustomer = new DatabaseWrapper(configData.customerDBConfig);
                    dbWrapperCustomer.GetCustomerEntryData(ref customerEntry);
                    dbWrapperSystem.GetSystemEntryData(ref customerEntry);
                }
                catch (Exception) {
                    ErrorLog.CreateEntry("Protocol", "Error while getting customer data for protocol", LogType.ERROR);
                }
            }

            try
            {

                protEntry.userAction = action;

                dbWrapperSystem.InsertProtocolEntry(protEntry, customerEntry);

                dbWrapperSystem.Disconnect();
            }
            catch (Exception ex)
            {
                dbWrapperSystem.Disconnect();
                ErrorLog.CreateEntry("Protocol", ex.Message, LogType.ERROR);
            }

        }
    }
}
