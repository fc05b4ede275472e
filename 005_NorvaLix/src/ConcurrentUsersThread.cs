/*
 * Runs a background thread that holds one client-lock record in the system database, so the number
 * of running clients stays within the license's maxUsers. Start launches Execute. Execute calls
 * ClearClientlocks and asks HasFreeLocks for room. If there is room, it creates a lock carrying
 * this machine's MAC address and refreshes it about every 30 seconds until Stop is called, then
 * removes the lock. If there is no room, it posts false to the callback through the
 * SynchronizationContext given to the constructor, and the thread ends.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using System;
using System.Threading;

namespace NorvaLix
{
    /// <summary>
    /// Client locking thread
    /// </summary>
    public class ConcurrentUsersThread
    {
        private Thread thread;
        private SynchronizationContext context;
        private SendOrPostCallback callback;

        /// <summary>
        /// Manual-reset, so once Stop sets it, it stays set. Every loop polls it with WaitOne(0),
        /// which never blocks.
        /// </summary>
        private ManualResetEvent ShutdownEvt = new ManualResetEvent(false);

        public ConcurrentUsersThread(SynchronizationContext context, SendOrPostCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        public void Start()
        {
            this.thread = new Thread(Execute);
            this.thread.Start();
        }

        public void Stop()
        {
            this.ShutdownEvt.Set();
        }

        public bool IsStopped()
        {
            // Join(0) returns at once, true only if the thread has finished. Start must have been
            // called first, or thread is null.
            return this.thread.Join(0);
        }

        private void Execute()
        {
            IDO360_DBConfig _dbConfig = ConfigWrapper.GetConfigData(false);

            // With no system database configured, the thread ends without taking a lock.
            if (_dbConfig.systemDBConfig.dbType == DB_TYPE.UNKNOWN)
                return;
            
            DatabaseWrapper _db = new DatabaseWrapper(_dbConfig.systemDBConfig);

            int maxUsers = LicenseWrapper.foundLicense.maxUsers;
            string physAddr = HardwareAnalyzer.RetrieveMACAddress();

            ClientLock myLock = null;

            while (!ShutdownEvt.WaitOne(0))
            {
                try
                {
                    _db.ClearClientlocks();
                    // The current lock is passed in, so a retry after an error is judged with the
                    // lock this client may already hold.
                    if (!_db.HasFreeLocks(maxUsers, myLock))
                    {
                        context.Post(callback, false);
                        ErrorLog.CreateEntry("Client Lock", "No free locks available", LogType.INFO);
                        //trigger Form.Close does not really end process; so thread is still running
                        //    -> create signal SHUTDOWN and exit while loop
                        break;
                    }

                    if (myLock == null)
                    {
                        myLock = new ClientLock();
                    }

                    myLock.physAddr = physAddr;
                    _db.CreateLock(ref myLock);

                    // 300 × 100 ms sleeps is about 30 seconds between UpdateLocktime calls.
                    // Polling the event every 100 ms lets Stop take effect within about a tenth of
                    // a second.
                    while (!ShutdownEvt.WaitOne(0))
                    {
                        for (int i = 0; i < 300; i++)
                        {
                            if (ShutdownEvt.WaitOne(0))
                            {
                                throw new OperationCanceledException();
                            }
                            Thread.Sleep(100);
                        }
                        _db.UpdateLocktime(myLock);
                    }

                    // Reached only after shutdown is signalled. Throwing sends control to the
                    // shared cleanup that removes the lock.
                    throw new OperationCanceledException();
                }
                catch (OperationCanceledException)
                {
                    if (myLock != null)
                    {
                        try
                        {
                            _db.RemoveClientLock(myLock);
                        }
                        catch
                        {
                            //ignore everything ^^
                        }

                        myLock = null;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Client Lock", ex.Message, LogType.ERROR);
                    // Other errors wait 5 seconds and retry the outer loop. myLock is kept, so the
                    // retry reuses the same lock object.
                    Thread.Sleep(5 * 1000); //5 Sekunden
                }
            }
        }
    }
}
