/*
 * Walks a list of customer IDs on a background thread that can be stopped early through a shared
 * manual-reset event. The caller calls StartThread, may call StopThread, then polls IsStopped to
 * see when the thread has ended.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using System;
using System.Collections.Generic;
using System.Threading;

namespace NorvaLix.src.CustomerData
{
    public class DatabaseThread
    {
        private Thread thread;
        /// <summary>
        /// Starts unsignalled and stays set once StopThread sets it, so every later check in
        /// Execute sees the stop request.
        /// </summary>
        private readonly ManualResetEvent ShutdownEvent = new ManualResetEvent(false);
        private SynchronizationContext ucCustomerData;
        private SendOrPostCallback ucCustomerDataCallback;
        private List<int> customerIDs;
        private List<CustomerField> columns;

        private IDO360_DBConfig config;

        public DatabaseThread(SynchronizationContext context, SendOrPostCallback callback, IDO360_DBConfig config, List<int> ids, List<CustomerField> columns)
        {
            ucCustomerData = context;
            ucCustomerDataCallback = callback;
            this.config = config;
            customerIDs = ids;
            this.columns = columns;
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

        public bool IsStopped()
        {
            // A zero timeout returns at once: true if the thread has finished, otherwise false;
            // StartThread must run first.
            return thread.Join(0);
        }

        private void Execute()
        {
            try
            {
                foreach (int c in customerIDs)
                {
                    // Polls without blocking, once per ID.
                    if (ShutdownEvent.WaitOne(0))
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
