/*
 * Runs a pass over a list of card types on its own thread, keeping a synchronization context and
 * callback supplied by the creator. Start creates and launches the thread, Stop sets a
 * manual-reset event, and IsStopped polls the thread without waiting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.Cardtypes
{
    public class FillElemsThread {

        private Thread thread;
        ManualResetEvent ShutdownEvt = new ManualResetEvent(false);
        SynchronizationContext context;
        SendOrPostCallback callback;
        List<IDO360_CardType> cards;

        public FillElemsThread(SynchronizationContext context, SendOrPostCallback callback, List<IDO360_CardType> cards) {
            this.context = context;
            this.callback = callback;
            this.cards = cards;
        }

        public void Start() {
            thread = new Thread(new ThreadStart(Execute));
            thread.Start();
        }

        public void Stop() {
            ShutdownEvt.Set();
        }

        public bool IsStopped() {
            // Join(0) returns at once, true only after the thread has ended; Start must have run
            // first, since before that the thread field is null.
            return thread.Join(0);
        }

        void Execute() {
            foreach (IDO360_CardType item in cards) {
            }
        }
    }
}
