/*
 * Controls the printer through the Cdecl avansia_* functions of quanolin.dll. Card moves first set
 * input tray 1, output tray 1 (8 when EjectCard rejects) and error tray 8. They then issue a move
 * and poll avansia_status once a second until the card reaches the expected state.
 * GetHardwareStatus turns the hardware status byte into an AVANSIA_STATUS value, which GetStatus
 * and AwaitPrint map to PRINTER_STATUS results or exceptions. Most methods catch exceptions and
 * return false or write a log entry; AwaitPrint throws on error or timeout instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;

namespace NorvaLix.src.Printing
{
    /// <summary>
    /// Driver for the Avansia printer, using quanolin.dll through a raw handle kept between calls.
    /// ConnectPrinter must succeed first, because the other methods use the handle without checking
    /// it.
    /// </summary>
    public class QuanolinAvansia : BasePrinter
    {
        public const int MAX_PATH = 260;
        public const int NSC_PCNAME_LENMAX = 20;
        public const int PR5600_PRODUCTID_LEN = 16;
        public const int MAX_SHARENAME_LENGTH = 80;
        public const int NSC_TAG_LEN = 8;
        public const int NSC_SERIALNO_LEN = 8;
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);
        static TCodingCallback fpCodingCallback = null;

        /// <summary>
        /// Zero means not open. ConnectPrinter resets the handle before opening, and
        /// DisconnectPrinter closes it only when it is nonzero.
        /// </summary>
        private IntPtr handle;

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr avansia_open([MarshalAs(UnmanagedType.LPStr)] string name, bool supervised);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_print_set_imagep(IntPtr handle, int side, [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void avansia_close(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void avansia_set_input_tray(IntPtr handle, int feeder);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void avansia_set_output_tray(IntPtr handle, int feeder);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void avansia_set_error_tray(IntPtr handle, int feeder);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        //supported printing positions: 0 = at encoder, 1 = back (for printout), 2 = exit (will be trashed)
        public static extern void avansia_move_card_ic_encoder(IntPtr handle, int pos);

        /// <summary>
        /// Called with false by ReleaseCardFromEncoder and EjectCard before the card is moved away
        /// from the encoder.
        /// </summary>
        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void avansia_notify_ic_encoder(IntPtr handle, bool keineAhnung);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_command(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name, int cmdSize, ref IntPtr reply, int maxReplySize);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_insert(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_eject(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_reject(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_state(IntPtr handle,
                                                  out int major,
                                                  out int minor);
        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_print_status(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_wait_for_printing_done(IntPtr handle);

        [DllImport("lib\\external\\Printers\\quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_print_exec(IntPtr handle);

        /// <summary>
        /// Fills an avansia_status_s; ConnectPrinter and GetStatus treat a negative return as
        /// failure.
        /// </summary>
        [DllImport("quanolin.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int avansia_status(IntPtr handle,
                                                out avansia_status_s status);

        public QuanolinAvansia(string printerName)
        {
            this.printerName = printerName;
        }

        /// <summary>
        /// Maps the hardware status byte: 17 is Ready, 20 and 36 are Error, 42 is Encoder, and
        /// every other value is Busy. For example, 42 gives Encoder, which GetStatus reports as
        /// BUSY.
        /// </summary>
        private AVANSIA_STATUS GetHardwareStatus(byte res)
        {
            switch (res)
            {
                case 17: return AVANSIA_STATUS.Ready;
                case 20: case 36: return AVANSIA_STATUS.Error;
                case 42: return AVANSIA_STATUS.Encoder;
                default: return AVANSIA_STATUS.Busy;
            }
        }

        /// <summary>
        /// Sleeps 5 s before the first poll, then checks up to 60 times 2 s apart, about 125 s in
        /// all. Ready returns, and Error throws at once. Running out of polls throws a timeout
        /// exception, so callers must catch it to go on.
        /// </summary>
        public override void AwaitPrint()
        {
            System.Threading.Thread.Sleep(5000);
            for (int i = 0; i < 60; i++)
            {
                avansia_status_s s;
                avansia_status(handle, out s);

                if (GetHardwareStatus(s.infos.btHardwareStatus) == AVANSIA_STATUS.Ready)
                    return;
                if (GetHardwareStatus(s.infos.btHardwareStatus) == AVANSIA_STATUS.Error)
                    throw new Exception("Avansia Printer Error");

                System.Threading.Thread.Sleep(2000);
            }
            throw new Exception("Avansia Printer Error (Timeout)");
        }

        /// <summary>
        /// The handle is cleared first so that a failed open leaves zero. Trays are set right after
        /// opening. A negative status result returns false but leaves the handle open for
        /// DisconnectPrinter to close. Exceptions from the native calls, such as a missing DLL or
        /// entry point, become false.
        /// </summary>
        public override bool ConnectPrinter()
        {
            handle = IntPtr.Zero;

            try
            {
                handle = avansia_open(printerName, false);
                if (handle == IntPtr.Zero) return false;

                avansia_set_input_tray(handle, 1 /*feeder*/);
                avansia_set_output_tray(handle, 1 /*feeder*/);
                avansia_set_error_tray(handle, 8 /*feeder*/);

                avansia_status_s s;
                if (avansia_status(handle, out s) < 0)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Close failures are swallowed and the handle is cleared either way, so calling this twice
        /// closes only once.
        /// </summary>
        public override void DisconnectPrinter()
        {
            if (handle != IntPtr.Zero)
            {
                try
                {
                    avansia_close(handle);
                }
                catch (Exception) { }

                handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Releases the card from the encoder, waits 1 s, then treats any status whose numeric
        /// value is not 0 as a stuck card. That case and any other exception only write an error
        /// log entry, so the caller gets no failure result.
        /// </summary>
        public override void ReleaseCardFromEncoder()
        {
            try
            {
                avansia_notify_ic_encoder(handle, false);

                System.Threading.Thread.Sleep(1000);
                if (GetStatus() != 0) //Printer not Ready
                    throw new Exception();
            } catch (Exception ex)
            {
                Logging.ErrorLog.CreateEntry("Avansia Printer", "Card stuck on encoder position", Logging.LogType.ERROR);
            }
        }



        /// <summary>
        /// Returns true without touching the card when the printer reports OK or ERROR. Only a BUSY
        /// printer, which includes hardware status 42 at the encoder, goes on to the eject.
        /// GetStatus may be queried twice here, and the two answers can differ.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            try
            {
                if (GetStatus() == PRINTER_STATUS.OK || GetStatus() == PRINTER_STATUS.ERROR)
                    return true; 

                avansia_set_input_tray(handle, 1 /*feeder*/);
                // Rejected cards go to tray 8 and accepted ones to tray 1.
                if (toNOK)
                    avansia_set_output_tray(handle, 8 /*feeder*/);
                else
                    avansia_set_output_tray(handle, 1 /*feeder*/);
                avansia_set_error_tray(handle, 8 /*feeder*/);

                // The encoder is released and given 1 s before the card is moved back.
                avansia_notify_ic_encoder(handle, false);
                System.Threading.Thread.Sleep(1000);
                avansia_move_card_ic_encoder(handle, 1); // automatically moves to exit pos = 2

                // Polls up to 10 times, 1 s apart. If the printer does not return to Ready within
                // that time, the method returns false.
                for (int i = 0; i < 10; i++)
                {
                    if (GetStatus() == PRINTER_STATUS.OK)
                        return true;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// PRINT returns true with no action. Every other position, including OK and NOK, moves the
        /// card to encoder position 0. It then waits up to about 10 s for hardware status 42 with
        /// card position 2, and pauses 1 s more before returning true.
        /// </summary>
        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            bool result = false;

            if (pos == PRINTER_POSITION.PRINT)
            {
                return true; //Avansia cant auto feed card into printer
            }

            try
            {
                avansia_set_input_tray(handle, 1 /*feeder*/);
                avansia_set_output_tray(handle, 1 /*feeder*/);
                avansia_set_error_tray(handle, 8 /*feeder*/);

                avansia_move_card_ic_encoder(handle, 0);

                for (int i = 0; i < 10; i++)
                {
                    avansia_status_s s;
                    avansia_status(handle, out s);
                    // Both conditions must hold, so status 42 with any other card position keeps
                    // the loop polling until the 10 attempts run out.
                    if (s.infos.btHardwareStatus == 42 && s.infos.btCardPosition == 2)
                    {
                        System.Threading.Thread.Sleep(1000);
                        return true;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A negative status result gives ERROR. Ready maps to OK, Error maps to ERROR, and the
        /// Encoder and Busy states both map to BUSY.
        /// </summary>
        public override PRINTER_STATUS GetStatus()
        {
            avansia_status_s s;
            if (avansia_status(handle, out s) < 0)
                return PRINTER_STATUS.ERROR;
            if (GetHardwareStatus(s.infos.btHardwareStatus) == AVANSIA_STATUS.Ready)
                return PRINTER_STATUS.OK;
            if (GetHardwareStatus(s.infos.btHardwareStatus) == AVANSIA_STATUS.Error)
                return PRINTER_STATUS.ERROR;
            return PRINTER_STATUS.BUSY;
        }

        /// <summary>
        /// pos is not consulted: every call sets the same trays and moves the card to encoder
        /// position 0. It then uses the same 10-poll wait as FeedCard and returns false on timeout
        /// or exception.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            bool result = false;

            try
            {
                avansia_set_input_tray(handle, 1 /*feeder*/);
                avansia_set_output_tray(handle, 1 /*feeder*/);
                avansia_set_error_tray(handle, 8 /*feeder*/);

                avansia_move_card_ic_encoder(handle, 0);

                for (int i = 0; i < 10; i++)
                {
                    avansia_status_s s;
                    avansia_status(handle, out s);
                    if (s.infos.btHardwareStatus == 42 && s.infos.btCardPosition == 2)
                    {
                        System.Threading.Thread.Sleep(1000);
                        return true;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
    }
}
