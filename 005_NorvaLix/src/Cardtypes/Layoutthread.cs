/*
 * Loads one card type from the system database on a background thread and posts the result to the
 * given synchronization context, where the callback runs.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using System;
using System.Threading;
using DRAROTIA.Core.Models;
using System.Collections.Generic;

namespace NorvaLix.src.Cardtypes
{
    public class LayoutThread
    {
        private Thread thread;
        private ManualResetEvent ShutdownEvent = new ManualResetEvent(false);
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        private IDO360_DBConfig config;
        private int cardTypeId;
        public LayoutThread(SynchronizationContext context, SendOrPostCallback callback, IDO360_DBConfig config, int id)
        {
            this.context = context;
            this.callback = callback;
            this.config = config;
            this.cardTypeId = id;
        }

        public void StartThread()
        {
            // Each call starts a new worker; nothing loads until then.
            thread = new Thread(Execute);
            thread.Start();
        }

        private void Execute()
        {
            try
            {
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                IDO360_CardType cardtype = db.GetCardtype(cardTypeId, false, 0, true, true);
                // Post queues the callback without waiting for it to run.
                context.Post(callback, cardtype);
            }
            catch (Exception)
            {
                // On any failure the callback gets a two-item list of empty strings instead of a
                // card type, so it must check the argument's type.
                List<string> emptyList = new List<string>();
                emptyList.Add("");
                emptyList.Add("");
                context.Post(callback, emptyList);
            }
        }
    }
}
