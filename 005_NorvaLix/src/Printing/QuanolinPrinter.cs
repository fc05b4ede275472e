/*
 * Adapts the Quanolin SDK's Connection to BasePrinter by translating its major and minor states
 * and its card commands. Card operations first set the feeder as input tray, the standard tray for
 * output and the error tray for errors. They then issue an insert, reject, eject or contactless
 * position command. FeedCard and MoveCard share one mapping from PRINTER_POSITION to these
 * commands. ConnectPrinter accepts WARNING as connected, while GetStatus reports WARNING as ERROR.
 */
using System;

namespace NorvaLix.src.Printing
{
    /// <summary>
    /// Driver built on quanolin-sdk-cs; each method opens a new supervised Connection by printer name
    /// and holds no state between calls.
    /// </summary>
    public class QuanolinPrinter : BasePrinter
    {
        public QuanolinPrinter(string name) { printerName = name; }

        /// <summary>
        /// Polls every 500 ms with no upper bound while the major state stays READY, and returns on
        /// minor PRINTER_READY. It throws with both state names for any other major state, and also
        /// throws when GetState fails.
        /// </summary>
        public override void AwaitPrint()
        {
            Quanolin.Connection conn = new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED);
            bool next = false;
            while (!next)
            {
                Quanolin.State.MajorState major;
                Quanolin.State.MinorState minor;
                if (conn.GetState(out major, out minor))
                {
                    if (major != Quanolin.State.MajorState.READY)
                        throw new Exception(string.Format("Quanolin Printer: {0} {1}", major, minor));
                    if (minor == Quanolin.State.MinorState.PRINTER_READY)
                        next = true;
                    else
                        System.Threading.Thread.Sleep(500);
                }
                else
                    throw new Exception("Quanolin Printer: could not get printer state");
            }
        }

        /// <summary>
        /// READY and WARNING count as connected. OFF, ERROR, any other major state, or a failed
        /// GetState give false.
        /// </summary>
        public override bool ConnectPrinter()
        {
            Quanolin.State.MajorState major;
            Quanolin.State.MinorState minor;
            if (new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED).GetState(out major, out minor))
            {
                switch (major)
                {
                    case Quanolin.State.MajorState.OFF:
                    case Quanolin.State.MajorState.ERROR:
                        {
                            return false;
                        }
                    case Quanolin.State.MajorState.READY:
                    case Quanolin.State.MajorState.WARNING:
                        {
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Closes through a newly opened supervised connection for the same printer name.
        /// </summary>
        public override void DisconnectPrinter()
        {
            new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED).Close();
        }

        /// <summary>
        /// Returns the SDK result of RejectCard when toNOK is true, else of EjectCard, after
        /// setting the same trays as the other card methods.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            Quanolin.Connection conn = new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED);
            conn.SetInputTray(Quanolin.InputTray.FEEDER);
            conn.SetOutputTray(Quanolin.OutputTray.STANDARD);
            conn.SetErrorTray(Quanolin.OutputTray.ERROR);
            if (toNOK)
            {
                return conn.RejectCard();
            }
            else { 
                return conn.EjectCard();
            }
        }

        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            Quanolin.Connection conn = new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED);
            conn.SetInputTray(Quanolin.InputTray.FEEDER);
            conn.SetOutputTray(Quanolin.OutputTray.STANDARD);
            conn.SetErrorTray(Quanolin.OutputTray.ERROR);

            // RFID_ENCODER calls SetCardPos only when InsertCard succeeded, since &&
            // short-circuits. OK ejects, NOK rejects, and any other position returns false without
            // a command. flip is not used.
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    return conn.InsertCard() && conn.SetCardPos(Quanolin.CardPos.CONTACTLESS);
                case PRINTER_POSITION.PRINT:
                    return conn.InsertCard();
                case PRINTER_POSITION.NOK:
                    return conn.RejectCard();
                case PRINTER_POSITION.OK:
                    return conn.EjectCard();
                default: return false;
            }
        }

        /// <summary>
        /// READY maps to OK; OFF, WARNING and ERROR map to ERROR. Any other major state maps to OK,
        /// and a failed GetState gives ERROR.
        /// </summary>
        public override PRINTER_STATUS GetStatus()
        {
            Quanolin.State.MajorState major;
            Quanolin.State.MinorState minor;
            if (new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED).GetState(out major, out minor))
            {
                switch (major)
                {
                    case Quanolin.State.MajorState.READY:
                        {
                            return PRINTER_STATUS.OK;
                        }
                    case Quanolin.State.MajorState.OFF:
                    case Quanolin.State.MajorState.WARNING:
                    case Quanolin.State.MajorState.ERROR:
                        {
                            return PRINTER_STATUS.ERROR;
                        }
                    default:
                        return PRINTER_STATUS.OK;
                }
            }
            return PRINTER_STATUS.ERROR;
        }

        /// <summary>
        /// Uses the same position-to-command mapping as FeedCard, so moving to PRINT or
        /// RFID_ENCODER also calls InsertCard.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            Quanolin.Connection conn = new Quanolin.Connection(printerName, Quanolin.OpenMode.SUPERVISED);
            conn.SetInputTray(Quanolin.InputTray.FEEDER);
            conn.SetOutputTray(Quanolin.OutputTray.STANDARD);
            conn.SetErrorTray(Quanolin.OutputTray.ERROR);
            
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    return conn.InsertCard() && conn.SetCardPos(Quanolin.CardPos.CONTACTLESS);
                case PRINTER_POSITION.PRINT:
                    return conn.InsertCard();
                case PRINTER_POSITION.NOK:
                    return conn.RejectCard();
                case PRINTER_POSITION.OK:
                    return conn.EjectCard();
                default: return false;
            }
        }
    }
}
