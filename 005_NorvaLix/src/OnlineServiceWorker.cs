/*
 * Moves queued customer requests between a system database and a cloud image service, driven by
 * timers that each run one pass. RunOnlineRequests sends each pending external-image request with
 * the customer's data and card layouts. FetchOnlineRequests later downloads finished images and
 * stores them in the database or a picture file. The wallet timers write protocol rows for create,
 * expiration-change and delete requests. Each pass first reads its feature configuration and
 * returns when it is missing or switched off; LicenseWrapper credits gate and record cloud work,
 * and StopExecution makes running loops return at their next request.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using Newtonsoft.Json;
using OnlineServicesLib;
using RequestType = OnlineServicesLib.RequestType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace NorvaLix
{
    /// <summary>
    /// One instance holds the configuration read at construction and the timers it starts; each Run
    /// or Fetch call replaces the matching timer field with a new timer.
    /// </summary>
    public class OnlineServiceWorker
    {
        /// <summary>
        /// Built in the constructor with provider 1 and no credentials, like the Access branch of
        /// the static checks. Only TmrRunRequests_Elapsed uses this field; the other handlers
        /// create their own local connector of the same kind.
        /// </summary>
        DatabaseConnector connector;
        IDO360_DBConfig config;
        /// <summary>
        /// Each timer is started by its Run or Fetch method and stopped as the first step of its
        /// handler, and nothing here restarts it, so every start yields a single pass.
        /// </summary>
        Timer tmrRunRequests;
        Timer tmrFetchRequests;
        Timer tmrRunWalletRequests;
        Timer tmrClearWalletRequests;
        Timer tmrDeleteWallet;

        /// <summary>
        /// Set by StopExecution and checked before each request in the create, expiration-change,
        /// send and fetch loops. Nothing here resets it, so once set, later passes of this instance
        /// also stop at their first request.
        /// </summary>
        bool cancelExecution;

        /// <summary>
        /// Reads configuration with the false argument and binds the shared connector to the system
        /// database server, name and schema.
        /// </summary>
        public OnlineServiceWorker()
        {
            config = ConfigWrapper.GetConfigData(false);
            connector = new DatabaseConnector(1, config.systemDBConfig.server, "", config.systemDBConfig.dbName, config.systemDBConfig.schema,
               "", "", false, false);
        }

        /// <summary>
        /// Returns the image with its background removed, or an empty string in three cases: the
        /// option is off, fewer than 100 external-service credits remain, or the cloud call throws
        /// (logged). A non-empty result records one request against the layout-designer option; the
        /// credit check and the recorded request use different options.
        /// </summary>
        public async System.Threading.Tasks.Task<string> RemoveBackground(string imageString, CloudServiceOption option)
        {
            string imgValue = "";

            if(!option.removeImageBackground)
            {
                return imgValue;
            }

            if (LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.IDO_EXTERNAL_SERVICES) < 100)
            {
                return imgValue;
            }

            try
            {
                imgValue = await IDCloudServices.RemoveBackground(option, imageString, frmMainApp.GetSysConfig().advancedSettings);
            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("Online Services", e.Message, LogType.ERROR);
                return imgValue;
            }

            if (!string.IsNullOrEmpty(imgValue))
            {
                LicenseWrapper.SetRequested(DRAROTIA_Option.IDO_LAYOUT_DESIGNER);
            }

            return imgValue;
        }

        /// <summary>
        /// Only raises the flag. A pass already inside a loop returns at its next request check, so
        /// the request in progress is finished first.
        /// </summary>
        public void StopExecution()
        {
            cancelExecution = true;
        }

        /// <summary>
        /// Schedules one wallet pass about half a second later; System.Timers.Timer raises Elapsed
        /// on a thread-pool thread, not the caller's.
        /// </summary>
        public void RunWalletRequests()
        {
            tmrRunWalletRequests = new Timer();
            tmrRunWalletRequests.Interval = 500;
            tmrRunWalletRequests.Elapsed += TmrRunWalletRequests_Elapsed;
            tmrRunWalletRequests.Start();
        }

        /// <summary>
        /// Same one-pass scheduling as RunWalletRequests, for the cleanup-only pass.
        /// </summary>
        public void RunClearWalletRequests()
        {
            tmrClearWalletRequests = new Timer();
            tmrClearWalletRequests.Interval = 500;
            tmrClearWalletRequests.Elapsed += TmrClearWalletRequests_Elapsed;
            tmrClearWalletRequests.Start();
        }

        /// <summary>
        /// Same one-pass scheduling, for the wallet delete pass.
        /// </summary>
        public void RunDeleteWallet()
        {
            tmrDeleteWallet = new Timer();
            tmrDeleteWallet.Interval = 500;
            tmrDeleteWallet.Elapsed += TmrDeleteWallet_Elapsed;
            tmrDeleteWallet.Start();
        }

        /// <summary>
        /// Handles wallet delete requests. It needs a wallet configuration with a non-empty token
        /// rather than the useFeature flag. Each pending delete request is marked finished and gets
        /// a protocol row for the customer and the active table, with no cloud call; afterwards
        /// finished and old requests are purged. Any exception ends the pass.
        /// </summary>
        private void TmrDeleteWallet_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps the auto-resetting timer from raising this handler again every
            // 500 ms while it works.
            tmrDeleteWallet.Stop();

            try
            {
                DatabaseConnector connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                    config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);

                WalletConfiguration conf = connector.GetWalletConfiguration();

                if (conf == null)
                    return;

                if (string.IsNullOrEmpty(conf.token))
                    return;

                List<ExternalImageRequest> wDeleteInfos = connector.GetRequests((RequestType)(int)RequestType.WALLET_DELETE);

                foreach (ExternalImageRequest wDelete in wDeleteInfos)
                {
                    // Finishing comes before the protocol insert, so if the insert throws, the
                    // pass ends with this request already finished and the remaining ones
                    // untouched.
                    connector.SetRequestFinished(wDelete.id);
                    connector.InsertWalletProtocol(wDelete.customerId, frmMainApp.GetSysConfig().activeTableID, (RequestType)(int)RequestType.WALLET_DELETE);
                }

                // The purge only runs when every delete request went through; an earlier exception
                // skips it.
                connector.ClearFinishedRequests();
                connector.ClearOldRequests();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Cleanup-only pass that purges finished and old requests when a wallet configuration
        /// exists and its feature is enabled.
        /// </summary>
        private void TmrClearWalletRequests_Elapsed(object sender, ElapsedEventArgs e)
        {
            tmrClearWalletRequests.Stop();

            try
            {
                DatabaseConnector connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                    config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);

                WalletConfiguration conf = connector.GetWalletConfiguration();

                if (conf == null)
                    return;

                if (!conf.useFeature)
                    return;

                connector.ClearFinishedRequests();
                connector.ClearOldRequests();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Processes wallet create requests, then expiration-change requests, then purges finished
        /// and old requests. Customer columns, column configurations, layouts and users are loaded
        /// once per pass and reused for every request. Each request is rebuilt into a CCustomerData
        /// record and needs a card type and a mail address. It then gets a wallet protocol row and
        /// is marked finished. A failure in one request is logged and the loop moves on to the
        /// next.
        /// </summary>
        private async void TmrRunWalletRequests_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first, as in every handler, so the timer does not fire again during the
            // awaited work.
            tmrRunWalletRequests.Stop();

            try
            {
                // customerDB reads the customer database; systemDB and the local connector both
                // address the system database.
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);

                DatabaseConnector connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                    config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);

                WalletConfiguration conf = connector.GetWalletConfiguration();

                if (conf == null)
                    return;

                if (!conf.useFeature)
                    return;

                // Requests are read before the metadata below, so a metadata load failure ends the
                // pass with no request touched.
                List<ExternalImageRequest> requests = connector.GetRequests((RequestType)(int)RequestType.WALLET_CREATE);

                List<CustomerField> columns = customerDB.GetCustomerColumns(config.customerTable);
                List<ColumnConfiguration> columnConfigs = systemDB.GetColumnConfigurations();
                List<IDO360_CardType> layouts = systemDB.GetLayouts(true);
                List<IDO360_User> users = systemDB.GetUsers();

                foreach (ExternalImageRequest request in requests)
                {
                    // Returning here also skips the expiration-change loop and the purge at the
                    // end of the pass.
                    if (cancelExecution)
                        return;

                    // Below 50 external-service credits the whole pass returns. This request, all
                    // later ones, the change requests and the purge are then left for another
                    // pass.
                    if (LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.IDO_EXTERNAL_SERVICES) < 50)
                    {
                        ErrorLog.CreateEntry("Online Services Fetch", "No more Credits left to get the images", LogType.ERROR);
                        return;
                    }

                    try
                    {
                        // Starts from an empty record for the current system config, matches its
                        // system columns to their configurations and keys it by the request's
                        // customer id. The following loop adds one empty slot per customer column
                        // except the primary key, whose value is already set.
                        CCustomerData data = customerDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref data.systemDataList);
                        data.primaryKeyValue = request.customerId;

                        foreach (CustomerField column in columns)
                        {
                            if (!column.name.Equals(data.primaryKeyColumn))
                            {
                                CustomerDBData dbData = new CustomerDBData();
                                dbData.column = column;
                                data.customerDataList.Add(dbData);
                            }
                        }

                        customerDB.GetCustomerEntryData(ref data);
                        systemDB.GetSystemEntryData(ref data);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref data, layouts, users);

                        // check if default cardtype is activated AND defaultCardtypeID is valid AND cardtype is not set
                        if (frmMainApp.GetSysConfig().useDefaultCardtype && frmMainApp.GetSysConfig().defaultCardtypeId > 0)
                        {
                            // Only a record without a card type (0) takes the default; an explicit
                            // card type is never overridden.
                            if (data.cardtype == 0)
                            {
                                data.cardtype = frmMainApp.GetSysConfig().defaultCardtypeId;
                            }
                        }

                        // The lookup runs before the zero check below, so it also happens for
                        // records that are then skipped.
                        IDO360_CardType layout = systemDB.GetCardtype(data.cardtype, false, 0, true, true);

                        string front = null;
                        string back = null;

                        if (data.cardtype == 0)
                        {
                            // No valid cardtype found, fetching not possible; means probably that the record is not in cardtype config don't fetch
                            connector.SetRequestFinished(request.id);
                            // The request is marked finished without a protocol row or any
                            // recorded credit.
                            continue;
                        }
                        else
                        {
                            front = layout.layoutFront;
                            back = layout.layoutBack;

                            // Strips one leading question mark from each layout string.
                            ClearLayouts(ref front, ref back);
                        }

                        // conf.mailColumn may name either a customer column or a system field;
                        // FindMailAddr checks both.
                        string mailAddr = FindMailAddr(conf.mailColumn, data);

                        if(string.IsNullOrEmpty(mailAddr))
                        {
                            // Without an address the request is skipped but not marked finished,
                            // so it is left unfinished in the request table.
                            continue;
                        }

                        // Keys are the primary key column, each customer column name and each
                        // system field's enum name. Dictionary.Add throws on a repeated key; the
                        // per-request catch logs that, and the request is left unfinished.
                        Dictionary<string, object> labelMap = new Dictionary<string, object>();
                        labelMap.Add(data.primaryKeyColumn, data.primaryKeyValue);

                        foreach (CustomerDBData cData in data.customerDataList)
                        {
                            labelMap.Add(cData.column.name, cData.value);
                        }

                        foreach (SystemDBData mData in data.systemDataList)
                        {
                            labelMap.Add(mData.column.systemField.ToString(), mData.value);
                        }

                        // get expiration Date
                        DateTime expDate = GetExpirationDate(data, conf.defaultValidInYears);

                        // Each create request that gets this far records one request against the
                        // cloud-create-image option before its protocol row is written.
                        LicenseWrapper.SetRequested(DRAROTIA_Option.IDO_CLOUD_CREATE_IMAGE);

                        connector.InsertWalletProtocol(request.customerId, frmMainApp.GetSysConfig().activeTableID, RequestType.WALLET_CREATE);
                        connector.SetRequestFinished(request.id);
                    }
                    catch(Exception ex)
                    {
                        ErrorLog.CreateEntry("Online Services", ex.Message, LogType.ERROR);
                    }
                }

                // Expiration changes run after all creates. They build the record the same way,
                // but there is no credit check and no credit is recorded.
                List<ExternalImageRequest> changeRequests = connector.GetRequests((RequestType)(int)RequestType.WALLET_EXPIRATION_CHANGE);

                foreach (ExternalImageRequest request in changeRequests)
                {
                    if (cancelExecution)
                        return;

                    try
                    {
                        CCustomerData data = customerDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref data.systemDataList);
                        data.primaryKeyValue = request.customerId;

                        foreach (CustomerField column in columns)
                        {
                            if (!column.name.Equals(data.primaryKeyColumn))
                            {
                                CustomerDBData dbData = new CustomerDBData();
                                dbData.column = column;
                                data.customerDataList.Add(dbData);
                            }
                        }

                        customerDB.GetCustomerEntryData(ref data);
                        systemDB.GetSystemEntryData(ref data);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref data, layouts, users);

                        // check if default cardtype is activated AND defaultCardtypeID is valid AND cardtype is not set
                        if (frmMainApp.GetSysConfig().useDefaultCardtype && frmMainApp.GetSysConfig().defaultCardtypeId > 0)
                        {
                            if (data.cardtype == 0)
                            {
                                data.cardtype = frmMainApp.GetSysConfig().defaultCardtypeId;
                            }
                        }

                        IDO360_CardType layout = systemDB.GetCardtype(data.cardtype, false, 0, true, true);

                        string front = null;
                        string back = null;

                        if (data.cardtype == 0)
                        {
                            // No valid cardtype found, fetching not possible; means probably that the record is not in cardtype config don't fetch
                            connector.SetRequestFinished(request.id);
                            continue;
                        }
                        else
                        {
                            front = layout.layoutFront;
                            back = layout.layoutBack;

                            ClearLayouts(ref front, ref back);
                        }

                        string mailAddr = FindMailAddr(conf.mailColumn, data);

                        if (string.IsNullOrEmpty(mailAddr))
                        {
                            continue;
                        }

                        Dictionary<string, object> labelMap = new Dictionary<string, object>();
                        labelMap.Add(data.primaryKeyColumn, data.primaryKeyValue);

                        foreach (CustomerDBData cData in data.customerDataList)
                        {
                            labelMap.Add(cData.column.name, cData.value);
                        }

                        foreach (SystemDBData mData in data.systemDataList)
                        {
                            labelMap.Add(mData.column.systemField.ToString(), mData.value);
                        }

                        // get expiration Date
                        DateTime expDate = GetExpirationDate(data, conf.defaultValidInYears);

                        // Logged as an expiration change and then marked finished, in the same
                        // order as for creates.
                        connector.InsertWalletProtocol(request.customerId, frmMainApp.GetSysConfig().activeTableID, RequestType.WALLET_EXPIRATION_CHANGE);
                        connector.SetRequestFinished(request.id);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("Online Services", ex.Message, LogType.ERROR);
                    }
                }

                // The purge runs only after both loops; a cancel or a low-credit return skips it.
                connector.ClearFinishedRequests();
                connector.ClearOldRequests();

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Starts from now plus defaultValid years (3 gives three years from today) and looks for
        /// the sys_expiryDate system field. If that field maps to a customer column, that column's
        /// value is parsed with DateTime.Parse; a null value or unparsable text keeps the default.
        /// Otherwise the system value itself is cast to DateTime. Only the first sys_expiryDate
        /// entry is considered.
        /// </summary>
        private DateTime GetExpirationDate(CCustomerData customerData, int defaultValid)
        {
            DateTime expDate = DateTime.Now.AddYears(defaultValid);

            foreach(SystemDBData sData in customerData.systemDataList)
            {
                if(sData.column.systemField == ESystemField.sys_expiryDate)
                {
                    // With mapToColumn set, the date comes from the customer column of that name.
                    if(!string.IsNullOrEmpty(sData.column.configuration.mapToColumn))
                    {
                        foreach(CustomerDBData cData in customerData.customerDataList)
                        {
                            if(cData.column.name.Equals(sData.column.configuration.mapToColumn))
                            {
                                if(cData.value == null)
                                {
                                    // This break leaves only the inner loop; the outer break below
                                    // then ends the search with the default date.
                                    break;
                                }

                                try
                                {
                                    // DateTime.Parse uses the current culture; text it rejects
                                    // leaves the default in place.
                                    expDate = DateTime.Parse(cData.value.ToString());
                                }
                                catch(Exception ex)
                                { 
                                }

                                break;
                            }
                        }
                    }
                    else
                    {
                        if(sData.value == null)
                        {
                            // Here the break leaves the outer loop directly, keeping the default.
                            break;
                        }

                        // A value that is not a DateTime throws InvalidCastException here; the
                        // exception reaches the caller's per-request catch.
                        expDate = (DateTime)sData.value;
                    }

                    break;
                }
            }

            return expDate;
        }

        /// <summary>
        /// Schedules one send pass about half a second later.
        /// </summary>
        public void RunOnlineRequests()
        {
            tmrRunRequests = new Timer();
            tmrRunRequests.Interval = 500;
            tmrRunRequests.Elapsed += TmrRunRequests_Elapsed;
            tmrRunRequests.Start();
        }

        /// <summary>
        /// Sends each pending external-image request to the cloud service, using the shared
        /// connector. Metadata plus the system field list are loaded once per pass. Each customer
        /// record is rebuilt with those system fields, and card type, layouts and mail address are
        /// resolved as in the wallet pass. RequestExtImage then receives the token, label map,
        /// layouts and the layout's cloud option. The returned id is stored on the request row, and
        /// the request is not marked finished here.
        /// </summary>
        private async void TmrRunRequests_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so the timer does not fire again while requests are being sent.
            tmrRunRequests.Stop();

            try
            {
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);

                OnlinePictureConfiguration pictureConfig = connector.GetOnlinePictureConfiguration();

                if (pictureConfig == null)
                    return;

                if (!pictureConfig.useFeature)
                    return;

                // No credits are checked before sending; the fetch pass checks and records them
                // when the image is downloaded.
                List<ExternalImageRequest> requests = connector.GetRequests((RequestType)(int)RequestType.EXTERNAL_IMG);

                List<CustomerField> customerColumns = customerDB.GetCustomerColumns(config.customerTable);
                List<ColumnConfiguration> columnConfigs = systemDB.GetColumnConfigurations();
                List<IDO360_CardType> layouts = systemDB.GetLayouts(true);
                List<IDO360_User> users = systemDB.GetUsers();
                List<SystemField> systemFields = systemDB.GetSystemFields();

                foreach (ExternalImageRequest request in requests)
                {
                    if (cancelExecution)
                        return;

                    try
                    {
                        // Unlike the wallet pass, the record is initialised with the system field
                        // list loaded above.
                        CCustomerData data = customerDB.InitCustomerDataObject(frmMainApp.GetSysConfig(), systemFields);
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref data.systemDataList);
                        data.primaryKeyValue = request.customerId;

                        foreach (CustomerField cField in customerColumns)
                        {
                            if (!cField.name.Equals(data.primaryKeyColumn))
                            {
                                CustomerDBData cData = new CustomerDBData();
                                cData.column = cField;
                                data.customerDataList.Add(cData);
                            }
                        }

                        customerDB.GetCustomerEntryData(ref data);
                        systemDB.GetSystemEntryData(ref data);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref data, layouts, users);

                        // check if default cardtype is activated AND defaultCardtypeID is valid AND cardtype is not set
                        if(frmMainApp.GetSysConfig().useDefaultCardtype && frmMainApp.GetSysConfig().defaultCardtypeId > 0)
                        {
                            if(data.cardtype == 0)
                            {
                                data.cardtype = frmMainApp.GetSysConfig().defaultCardtypeId;
                            }
                        }

                        IDO360_CardType layout = systemDB.GetCardtype(data.cardtype, false, 0, true, true);

                        string front = null;
                        string back = null;

                        if (data.cardtype == 0)
                        {
                            // No valid cardtype found, fetching not possible; means probably that the record is not in cardtype config don't fetch
                            connector.SetRequestFinished(request.id);
                            continue;
                        }
                        else
                        {
                            front = layout.layoutFront;
                            back = layout.layoutBack;

                            ClearLayouts(ref front, ref back);
                        }

                        string mailAddr = FindMailAddr(pictureConfig.mailColumn, data);

                        if(string.IsNullOrEmpty(mailAddr))
                        {
                            continue;
                        }

                        Dictionary<string, object> labelMap = new Dictionary<string, object>();
                        labelMap.Add(data.primaryKeyColumn, data.primaryKeyValue);

                        foreach (CustomerDBData cData in data.customerDataList)
                        {
                            labelMap.Add(cData.column.name, cData.value);
                        }

                        foreach (SystemDBData mData in data.systemDataList)
                        {
                            labelMap.Add(mData.column.systemField.ToString(), mData.value);
                        }

                        try
                        {
                            // The reply goes through Convert.ToInt32, so a non-numeric reply
                            // throws. The error is logged and the request is left without a cloud
                            // id.
                            int resultID = Convert.ToInt32(await IDCloudServices.RequestExtImage(pictureConfig.token, labelMap, front, back, mailAddr, layout.cloudServiceOption, frmMainApp.GetSysConfig().advancedSettings));
                            // Stores the cloud id on the request row with
                            // pictureConfig.linkValidDays and whether the layout's option removes
                            // the background.
                            connector.SetExtImgRequestID(resultID, request.id, pictureConfig.linkValidDays, layout.cloudServiceOption.removeImageBackground);

                            // will take part in FetchOnlineRequests
                            // after picture is accepted
                        }
                        catch(Exception ex)
                        {
                            ErrorLog.CreateEntry("Online Services", ex.Message, LogType.ERROR);
                            // The outer catch covers record building; this inner one covers only
                            // the cloud call and storing the id.
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("Online Services", ex.Message, LogType.ERROR);
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.CreateEntry("Online Services", ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Removes a single leading question mark from each non-empty layout string in place:
        /// "?abc" becomes "abc" and "??abc" becomes "?abc". Null and empty strings stay as they
        /// are.
        /// </summary>
        void ClearLayouts(ref string front, ref string back)
        {
            if (!string.IsNullOrEmpty(front))
            {
                if (front.StartsWith("?"))
                {
                    front = front.Substring(1);
                }
            }

            if (!string.IsNullOrEmpty(back))
            {
                if (back.StartsWith("?"))
                {
                    back = back.Substring(1);
                }
            }
        }

        /// <summary>
        /// Looks up mailColumn first among customer columns by exact, case-sensitive name, then
        /// among system fields by their enum name. The first match wins and a null value yields an
        /// empty string. No match also returns an empty string, which callers treat as no address.
        /// </summary>
        string FindMailAddr(string mailColumn, CCustomerData data)
        {
            string addr = "";
            bool found = false;

            foreach (CustomerDBData cData in data.customerDataList)
            {
                if (cData.column.name.Equals(mailColumn))
                {
                    addr = cData.value == null ? "" : cData.value.ToString();
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                foreach (SystemDBData sData in data.systemDataList)
                {
                    if (sData.column.systemField.ToString().Equals(mailColumn))
                    {
                        addr = sData.value == null ? "" : sData.value.ToString();
                        found = true;
                        break;
                    }
                }
            }

            return addr;
        }

        /// <summary>
        /// Schedules one fetch pass about one second later.
        /// </summary>
        public void FetchOnlineRequests()
        {
            tmrFetchRequests = new Timer();
            tmrFetchRequests.Interval = 1000;
            tmrFetchRequests.Elapsed += Timer_ElapsedAsync;
            tmrFetchRequests.Start();
        }

        /// <summary>
        /// Downloads finished images in two stages. First it asks the service which image ids are
        /// available, checks credits per id, downloads each image and stores the content on the
        /// matching request row. Credits are recorded only for non-empty content. Then it reads the
        /// completed requests and writes each image either to the customer's picture file, with a
        /// placeholder in the database, or directly into the database. Each such request is marked
        /// finished, and finished and old requests are purged at the end.
        /// </summary>
        private async void Timer_ElapsedAsync(object sender, ElapsedEventArgs e)
        {
            // Stopped first so the one-second timer does not start a second overlapping pass.
            tmrFetchRequests.Stop();

            try
            {
                DatabaseConnector connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                   config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);

                OnlinePictureConfiguration pictureConfig = connector.GetOnlinePictureConfiguration();

                if (pictureConfig == null)
                    return;

                if (!pictureConfig.useFeature)
                    return;

                string ids = "";

                List<int> idsAvailable = new List<int>();

                try
                {
                    dynamic obj = await IDCloudServices.GetAvailableImages(pictureConfig.token, ids, frmMainApp.GetSysConfig().advancedSettings);

                    if (obj != null)
                    {
                        // The reply is joined and re-split on semicolons and only integer parts
                        // are kept: items "12", "x", "7" give ids 12 and 7. A null reply leaves
                        // the list empty.
                        string content = string.Join(";", obj);
                        string[] strSplits = content.Split(';');
                        idsAvailable = strSplits.Where(x => int.TryParse(x, out int discard)).Select(int.Parse).ToList();
                    }

                }
                catch (Exception ex)
                {
                    // A failed query is logged and the pass goes on with an empty id list, so the
                    // completed-request stage still runs.
                    ErrorLog.CreateEntry("Online Services Fetch", ex.Message, LogType.ERROR);
                }

                foreach (int id in idsAvailable)
                {
                    try
                    {
                        if (cancelExecution)
                            return;

                        // The stored request type for this cloud id decides how many credits the
                        // download needs.
                        RequestType type = connector.GetRequestType(id);

                        // Needed credits are 200 for EXTERNAL_IMG_REMOVE_BG and 100 for
                        // EXTERNAL_IMG; any other type keeps the initial 100.
                        int creditsNeeded = 100;
                        switch (type)
                        {
                            case RequestType.EXTERNAL_IMG:
                                creditsNeeded = 100;
                                break;
                            case RequestType.EXTERNAL_IMG_REMOVE_BG:
                                creditsNeeded = 200;
                                break;
                        }

                        if (LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.IDO_EXTERNAL_SERVICES) < creditsNeeded)
                        {
                            ErrorLog.CreateEntry("Online Services Fetch", "No more Credits left to get the images", LogType.ERROR);
                            // Too few credits skips only this id, so later ids can still go
                            // through. With 150 credits left, a background-removal id is skipped
                            // but a plain image id is fetched.
                            continue;
                        }

                        CloudServiceResponse responseObj = await IDCloudServices.GetImage(pictureConfig.token, id, frmMainApp.GetSysConfig().advancedSettings);
                        string responseContent = responseObj.ResponseContent;

                        // Content is stored even when empty, so the row is written whether or not
                        // a credit is recorded below.
                        connector.SetExtImage(id, responseContent);

                        // set credits
                        if (!string.IsNullOrEmpty(responseContent))
                        {
                            // One external-services request is recorded per non-empty image, plus
                            // one layout-designer request for background-removal images.
                            LicenseWrapper.SetRequested(DRAROTIA_Option.IDO_EXTERNAL_SERVICES);

                            if(type == RequestType.EXTERNAL_IMG_REMOVE_BG)
                            {
                                LicenseWrapper.SetRequested(DRAROTIA_Option.IDO_LAYOUT_DESIGNER);
                            }
                        }
                        else
                        {
                            ErrorLog.CreateEntry("Online Services Fetch", $"Base64 img string empty, no credit taken for cloud-ID {id}", LogType.ERROR);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("Online Services Fetch", ex.Message, LogType.ERROR);
                        continue;
                    }
                }

                List<ExternalImageRequest> requests = connector.GetCompletedRequests();

                foreach (ExternalImageRequest request in requests)
                {
                    if (cancelExecution)
                        return;

                    try
                    {
                        ExternalImageRequest req = request;
                        // Fills req.imgObj from the database; req is a local copy because a
                        // foreach iteration variable cannot be passed by ref.
                        connector.GetImgRequestValue(ref req);

                        if (!string.IsNullOrEmpty(req.imgObj))
                        {
                            // picturesInFile decides where the image goes: a picture file with a
                            // placeholder database entry, or the base64 content stored directly.
                            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
                            {
                                // This record is built from a fresh configuration read rather than
                                // the instance's config field.
                                CCustomerData data = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig).InitCustomerDataObject(frmMainApp.GetSysConfig());
                                data.primaryKeyValue = req.customerId;

                                DatabaseWrapper.SetPicture(req.imgObj, ref data);
                                connector.InsertExtImg(req.customerId, frmMainApp.GetSysConfig().activeTableID, "1"); // avoid image null Exceptions

                                PictureFromFileWrapper wrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                                wrapper.SavePictureToFile(data, false);
                            }
                            else
                            {
                                connector.InsertExtImg(req.customerId, frmMainApp.GetSysConfig().activeTableID, req.imgObj);
                            }
                        }
                        else
                        {
                            // An empty image is only logged; the request is still marked finished
                            // below.
                            ErrorLog.CreateEntry("Online Services Fetch", $"Base64 img string empty, no DB entry made for cloud-ID {req.cloudServiceId}", LogType.ERROR);
                        }

                        // success -> set request finished
                        connector.SetRequestFinished(req.id);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("Online Services Fetch", ex.Message, LogType.ERROR);
                        continue;
                    }
                }

                // Purges only after both stages; a cancel return skips it.
                connector.ClearFinishedRequests();
                connector.ClearOldRequests();
            }
            catch(Exception ex)
            {
                ErrorLog.CreateEntry("Online Services Fetch", ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Reads configuration afresh and connects in one of two ways. For an Access system
        /// database it uses provider 1 and no credentials. Otherwise it uses provider 0 with the
        /// port, user, decrypted password and the encryption and Windows-authentication flags, each
        /// true for any nonzero setting. Returns true only when the feature is on and a token is
        /// set. Any exception, including a missing configuration, yields false.
        /// </summary>
        public static bool ExtImageFeatureActive()
        {
            bool active = false;

            try
            {
                DatabaseConnector connector;

                IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

                if (config.systemDBConfig.dbType == DB_TYPE.ACCESS)
                {
                    connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);
                }
                else
                {
                    connector = new DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port,
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user,
                        EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);
                }

                OnlinePictureConfiguration pictureConfig = connector.GetOnlinePictureConfiguration();

                if (pictureConfig.useFeature && !string.IsNullOrEmpty(pictureConfig.token))
                {
                    active = true;
                }
            }
            catch (Exception ex)
            {

            }

            return active;
        }

        /// <summary>
        /// Same connection choice as ExtImageFeatureActive. Returns true when the wallet
        /// configuration has useFeature on, with no token check, and false on any exception.
        /// </summary>
        public static bool WalletFeatureActive()
        {
            bool active = false;

            try
            {
                DatabaseConnector connector;

                IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

                if (config.systemDBConfig.dbType == DB_TYPE.ACCESS)
                {
                    connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);
                }
                else
                {
                    connector = new DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port,
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user,
                        EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);
                }

                WalletConfiguration pictureConfig = connector.GetWalletConfiguration();

                if (pictureConfig.useFeature)
                {
                    active = true;
                }
            }
            catch (Exception ex)
            {

            }

            return active;
        }

        /// <summary>
        /// Same connection choice as the feature checks. Returns the connector's ConfigTableExists
        /// result, or false when connecting or the check throws.
        /// </summary>
        public static bool ConfigTablesExist()
        {
            bool exists = false;

            try
            {
                DatabaseConnector connector;

                IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

                if (config.systemDBConfig.dbType == DB_TYPE.ACCESS)
                {
                    connector = new DatabaseConnector(1, config.systemDBConfig.server, "",
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);
                }
                else
                {
                    connector = new DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port,
                        config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user,
                        EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);
                }

                exists = connector.ConfigTableExists();
            }
            catch (Exception ex)
            {

            }

            return exists;
        }
    }
}
