/*
 * Runs Execute on its own thread, keeping the constructor's inputs and a result seeded with
 * position and customer ID. StartThread launches the worker, StopThread signals a shutdown event,
 * and IsStopped polls for completion without blocking.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using NorvaLix.src.Database;
using System.Data.OleDb;

namespace NorvaLix.src.CustomerData
{
	public class LayoutImgThread
    {
		private LayoutImage result;
		private Thread workerThread = null;
		/// <summary>
		/// Manual-reset, so once StopThread sets it the event stays signalled for any later check.
		/// </summary>
		private ManualResetEvent ShutdownEvent = new ManualResetEvent(false);


		private SynchronizationContext context;
		private SendOrPostCallback callback;
		private String layout;
		private List<CustomerDBData> data;
		private String pictureColName;
		private String imgString;

		public LayoutImgThread(SynchronizationContext context, SendOrPostCallback callback, ImagePosition pos, int customerId, String layout, String picColName, String imgString, List<CustomerDBData> data)
		{
			this.context = context;
			this.callback = callback;
			result.pos = pos;
			result.CustomerID = customerId;
			this.layout = layout;
			this.data = data;
			this.pictureColName = picColName;
			this.imgString = imgString;
		}

		public void StartThread()
		{
			workerThread = new Thread(new ThreadStart(Execute));
			workerThread.Start();
		}

		public void StopThread()
		{
			ShutdownEvent.Set();
		}

		public bool IsStopped()
		{
			// Join(0) returns at once, true only if the thread has ended; StartThread must run
			// first, as workerThread starts null.
			bool ended = workerThread.Join(0);
			return ended;
		}

		private void Execute()
		{
		}

	}
}
