/*
 * Wraps a UniC10WcfService client so the rest of the program can query users, customers,
 * commissions and coding-batch protocols, and save coded cards. The constructor sets up the
 * connection before any call is made. Every method other than the constructor catches any
 * exception from the service and returns a fallback instead: false, null, an empty list or 0.
 * CheckCodingBatchId and GetCodingBatchId share the same search for the newest open, selectable
 * protocol with a matching batch name. Only GetCodingBatchId creates a new protocol when that
 * search finds nothing.
 */
using System;
using System.Collections.Generic;

using NorvaLix.src.Configuration;
using NorvaLix.src.Database;

using DRAROTIA.Core.Models;
using DRAROTIA.Core.Extensions;
using System.Linq;

namespace NorvaLix
{
    class UniC10Wrapper
    {
        #region ---- Fields ----
        IDO360_DBConfig config;
        UniC10WcfService client;
        #endregion

        #region ---- Constructor ----
        public UniC10Wrapper()
        {
            config = ConfigWrapper.GetConfigData(false);
            client = new UniC10WcfService();
            // The returned strings are read by index 0 to 3 and passed in that order to
            // SetUniC10Connection; the constructor has no catch, so a shorter array or a failing
            // lookup throws to the caller.
            var unic10values = DatabaseWrapper.GetUniC10Strings(frmMainApp.GetSysConfig().unic10Webservice);
            client.SetUniC10Connection(unic10values[0], unic10values[1],
                                       unic10values[2], unic10values[3]);
        }
        #endregion

        #region ---- Methods ----

        public bool TestConnection()
        {
            bool success = true;
            // The fetched "admin" user is discarded; only whether the call throws decides the
            // result.
            try
            {
                //attempt to open some data connection
                client.GetUser("admin");
            }
            catch (Exception )
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Speichert Card-Daten.
        /// </summary>
        /// <param name="cards"></param>
        /// <param name="CodingBatchID"></param>
        /// <param name="CodedByUser"></param>
        public bool WriteProtocol(List<ProtocolCard> cards, uint CodingBatchID, ushort CodedByUser)
        {
            bool success = true;
            try
            {
                string softwareversion = OfficeVersion.GetVersion();
                // The out protocol rows and blocked-row count are discarded, so true only means
                // that no exception was thrown.
                client.SaveCardToProtocol(cards, CodingBatchID, CodedByUser, softwareversion, "", "", out List<ProtocolRow> protocols, out int blockedRows);
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }

        public UniC10User GetUser(string name)
        {
            UniC10User user = null;
            // Returns null when the service throws.
            try
            {
                user = client.GetUser(name);

            }
            catch (Exception )
            {

            }
            return user;
        }

        public List<string> GetUserNames()
        {
            List<string> usernames = new List<string>();
            // On failure the list stays empty, so callers cannot tell a failure from a service
            // with no users.
            try
            {
                usernames = client.GetUserNames().ToList();

            }
            catch (Exception )
            {

            }
            return usernames;
        }

        /// <summary>
        /// Liefert die Daten der Baukastenliste für gewählten Kunden.
        /// </summary>
        public List<UniC10Commission> GetCommissions(int commissionID)
        {
            List<UniC10Commission> commissions = new List<UniC10Commission>();
            UniC10Commission commission = new UniC10Commission();
            // Only the ID is set for the first lookup; the cast is unchecked, so for example -1
            // becomes 4294967295.
            commission.commissionID = (uint)commissionID;
            try
            {
                // Two-step lookup: the first query uses just the ID, then the full first match is
                // sent again so its other fields shape the second query. The result is empty if
                // the first query finds nothing, because the inner overload already turns errors
                // into empty lists.
                List<UniC10Commission> comms = GetCommissions(commission);
                if (comms.Count > 0)
                {
                    commissions = GetCommissions(comms[0]);
                }
            }
            catch (Exception )
            {

            }
            return commissions;
        }

        /// <summary>
        /// Liefert die Kunden für den gewählten Transpondertyp.
        /// </summary>
        public List<UniC10Customer> GetCustomers(int transponderType, int userId)
        {
            List<UniC10Customer> customers = new List<UniC10Customer>();
            try
            {
                // A userId of 0 means no user filter, so every customer for the transponder type
                // is returned.
                if (userId != 0)
                {
                    customers = client.GetCustomersByUser(transponderType, userId).ToList();

                }
                else
                {
                    customers = client.GetCustomers(transponderType).ToList();
                }
            }
            catch (Exception )
            {

            }
            return customers;
        }

        public UniC10Commission GetSelectedCommission(UniC10Commission commission)
        {
            UniC10Commission findCommission = null;
            try
            {
                // The lookup uses the commission ID, customer ID and customer name of the passed
                // commission; the result is null if the call throws.
                findCommission = client.GetCommission(commission.commissionID, commission.customerID, commission.customerName);

            }
            catch (Exception )
            {

            }
            return findCommission;
        }

        /// <summary>
        /// Liefert die Daten der Baukastenliste für gewählten Kunden.
        /// </summary>
        public List<UniC10Commission> GetCommissions(UniC10Commission commission)
        {
            List<UniC10Commission> commissions = new List<UniC10Commission>();
            try
            {
                commissions = client.GetCommissions(commission).ToList();

            }
            catch (Exception )
            {

            }
            return commissions;
        }

        /// <summary>
        /// Runs the same search as GetCodingBatchId but never creates a protocol; 0 means no open
        /// match. If a detail call throws midway, the search still runs over the partly detailed
        /// list.
        /// </summary>
        public int CheckCodingBatchId(uint selectedCommission, uint SelectedCommVersion, List<uint> commissionVersions, string batchName, List<uint> commissionIDs)
        {
            int codingBatchID = 0;
            var protocols = new List<ProtocolSelection>();
            try
            {
                protocols = client.GetProtocolSelection(selectedCommission).ToList();
                for (int i = 0; i < protocols.Count; i++)
                {
                    var protocol = protocols[i];
                    // The element may be replaced through ref, so it is stored back at index i to
                    // keep the detailed copy in the list.
                    client.GetProtocolDetailWithoutCounter(ref protocol, commissionIDs);
                    protocols[i] = protocol;
                }

            }
            catch (Exception)
            {

            }

            // Descending order makes the first match the highest batch ID, e.g. open batches 17
            // and 23 with the same name give 23.
            if (protocols.Count > 0)
            {
                // Sortieren nach neuestem Protokoll!
                protocols = protocols
                    .OrderByDescending(x => x.codingBatchID)
                    .ToList();
            }

            foreach (var protocol in protocols)
            {
                // The batch name must match exactly, including case; the loop stops at the first
                // hit.
                if (!protocol.IsClosed && protocol.IsSelectable && protocol.batchName.Equals(batchName))
                {
                    codingBatchID = (int)protocol.codingBatchID;
                    break;
                }
            }

            return codingBatchID;
        }

        public int GetCodingBatchId(uint selectedCommission, uint SelectedCommVersion, List<uint> commissionVersions, string batchName, List<uint> commissionIDs)
        {
            int codingBatchID = 0;
            var protocols = new List<ProtocolSelection>();
            try
            {
                protocols = client.GetProtocolSelection(selectedCommission).ToList();
                for (int i = 0; i < protocols.Count; i++)
                {
                    var protocol = protocols[i];
                    client.GetProtocolDetailWithoutCounter(ref protocol, commissionIDs);
                    protocols[i] = protocol;
                }

            }
            catch (Exception)
            {
                // Unlike CheckCodingBatchId, any error while loading protocols returns 0 at once,
                // so no new protocol is created.
                return 0;
            }

            if (protocols.Count > 0)
            {
                // Sortieren nach neuestem Protokoll!
                protocols = protocols
                    .OrderByDescending(x => x.codingBatchID)
                    .ToList();
            }

            foreach (var protocol in protocols)
            {
                if (!protocol.IsClosed && protocol.IsSelectable && protocol.batchName.Equals(batchName))
                {
                    codingBatchID = (int)protocol.codingBatchID;
                    break;
                }
            }

            // 0 means no open, selectable protocol matched. A new protocol is then created with
            // the batch name and versions, and its ID is read from the ref-filled object. If
            // creation throws, 0 is returned.
            if (codingBatchID == 0)
            {
                try
                {
                    ProtocolSelection protocol = new ProtocolSelection();
                    client.CreateNewProtocol(batchName, SelectedCommVersion, commissionVersions, ref protocol);
                    codingBatchID = (int)protocol.codingBatchID;

                }
                catch (Exception )
                {

                }
            }
            return codingBatchID;
        }
        #endregion
    }
}
