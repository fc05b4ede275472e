/*
 * Runs a background loop that asks the license server for the remaining ONLINER_LICENCE credits
 * about every 30 seconds. Each result is posted to the given callback through the
 * SynchronizationContext, so the handler runs on that context's thread. Start must come before
 * IsStopped. Stop sets an event that the loop checks every half second.
 */
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using System;
using System.Linq;
using System.Threading;

namespace NorvaLix.src.Licensing
{
    public class CreditsCheckThread
    {
        Thread thread;
        SynchronizationContext context;
        SendOrPostCallback callback;
        ManualResetEvent ShutdownEvt = new ManualResetEvent(false);

        public CreditsCheckThread(SynchronizationContext context, SendOrPostCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        public void Start()
        {
            thread = new Thread(Execute);
            thread.Start();
        }
        public void Stop()
        {
            ShutdownEvt.Set();
        }

        public bool IsStopped()
        {
            return thread.Join(0);
        }

        private void Execute()
        {
            while (!ShutdownEvt.WaitOne(0))
            {
                int credits = LicenseWrapper.GetRemainingCredits(DRAROTIA.Core.Enums.DRAROTIA_Option.ONLINER_LICENCE);
                context.Post(callback, credits);
                // 60 sleeps of 500 ms give a 30-second interval, and a stop request still ends the
                // thread within about half a second. A value of -1 posted above means the credit
                // request failed.
                for (int i = 0; i < 60; i++)
                {
                    try
                    {
                        if (ShutdownEvt.WaitOne(0))
                        {
                            return;
                        }
                        Thread.Sleep(500);
                    }
                    catch (Exception ex)
                    {
                        
                    }
                }

            }
        }
    }
}
