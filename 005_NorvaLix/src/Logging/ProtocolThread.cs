/*
 * Loads protocol entries from the system database on a background thread and turns each one into a
 * row of display values. The whole list goes to the callback through the SynchronizationContext
 * with Send, which blocks the worker until the handler has run. A non-empty search term, or any
 * filter other than NONE, selects the search query; otherwise the entries of the active table are
 * listed. StopThread only keeps the search query from starting, and the listing path and row
 * building do not check it.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NorvaLix.src.Logging
{
    public class ProtocolThread
    {
        Thread thread;
        SynchronizationContext ucProtocolControl;
        SendOrPostCallback ucProtocolCallback;
        ManualResetEvent ShutdownEvent = new ManualResetEvent(false);
        List<int> customerIDs;
        List<CustomerField> columns;
        IDO360_DBConfig config;
        List<DbFilterElement> filters;
        DbSearchRequest search;

        public ProtocolThread(SynchronizationContext context, SendOrPostCallback callback, IDO360_DBConfig config, List<DbFilterElement> filters, DbSearchRequest search)
        {
            ucProtocolControl = context;
            ucProtocolCallback = callback;
            this.config = config;
            this.filters = filters;
            this.search = search;
        }

        public void StartThread()
        {
            thread = new Thread(Execute);
            thread.Start();
        }

        public void StopThread()
        {
            ShutdownEvent.Set();
        }

        /// <summary>
        /// True once Execute has finished. StartThread must have been called first, because thread
        /// is null before that.
        /// </summary>
        public bool IsStopped()
        {
            return thread.Join(0);
        }

        private void Execute()
        {
            // Any exception ends the thread without invoking the callback, so the control receives
            // no rows at all.
            try
            {
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                List<SkyProtocolEntry> protocolEntries = new List<SkyProtocolEntry>();
                List<List<object>> toApply = new List<List<object>>();
                bool useSearch = false;
                // A search term alone is enough, and the filters are scanned only when it is
                // empty.
                if (!string.IsNullOrEmpty(search.searchTerm))
                {
                    useSearch = true;
                }
                if(!useSearch)
                {
                    foreach (DbFilterElement filter in filters)
                    {
                        if (filter.filterType != DbFilterElementType.NONE)
                        {
                            useSearch = true;
                            break;
                        }
                    }
                }
                if (useSearch)
                {
                    if (ShutdownEvent.WaitOne(0))
                    {
                        return;
                    }
                    protocolEntries = db.SearchPrototolEntries(filters, search);
                }
                else
                {
                    protocolEntries = db.GetProtocolEntryList(frmMainApp.GetSysConfig().activeTableID);
                }
                // Users are loaded once, so each entry's user id is resolved in memory rather than
                // with one query per row.
                List<IDO360_User> users = db.GetUsers();
                foreach (SkyProtocolEntry entry in protocolEntries)
                {
                    List<object> row = new List<object>();
                    // Every row gets 12 cells in this fixed order, and the first cell is always
                    // empty.
                    row.Add("");
                    row.Add(entry.entryId);
                    string cardname = entry.cardtypeName;
                    row.Add(cardname);
                    string cardVer = entry.cardtypeVer.ToString();
                    // The version is shown only together with a card type name, so an empty name
                    // empties both cells.
                    if(String.IsNullOrEmpty(cardname))
                    {
                        cardVer = "";
                    }
                    row.Add(cardVer);
                    string userAction = UserActionWrapper.GetDisplayValue(entry.userAction);
                    row.Add(userAction);
                    // An entry whose user id is not among the loaded users shows USR_DELETED.
                    // Otherwise the first matching user name is used.
                    string userName = "USR_DELETED";
                    if (users.Where(x => x.userId == entry.userId).Select(x => x.userName).ToList().Count > 0)
                        userName = users.Where(x => x.userId == entry.userId).Select(x => x.userName).First();
                    row.Add(userName);
                    row.Add(entry.date.ToString());
                    // Only a result of exactly 1 shows OK, while 0, 2 or any other value shows
                    // FAIL.
                    row.Add(entry.result == 1 ? "OK" : "FAIL");
                    string desc = "";
                    // User_Settings shows its free-text additionalDesc, None shows nothing, and
                    // every other value shows the enum member name.
                    switch (entry.desc)
                    {
                        case ProtocolDesc.User_Settings:
                            desc = entry.additionalDesc;
                            break;
                        case ProtocolDesc.None:
                            desc = "";
                            break;
                        default:
                            desc = entry.desc.ToString();
                            break;
                    }
                    row.Add(desc);
                    // The customer id is shown only when DatabaseWrapper.HasPrimaryKey accepts it,
                    // and the cell is empty otherwise.
                    row.Add(DatabaseWrapper.HasPrimaryKey(entry.customerId) ? entry.customerId : "");
                    row.Add(entry.swVersion);
                    row.Add(entry.dbVersion);
                    toApply.Add(row);
                }
                ucProtocolControl.Send(ucProtocolCallback, toApply);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
