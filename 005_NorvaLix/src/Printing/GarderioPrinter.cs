/*
 * Drives a card printer through the Garderio SDK. Each public operation picks a target Station,
 * issues a Movement or PrinterInfo call, and then blocks in a polling loop until a target
 * activity, a reported error or a poll limit. FeedCard and MoveCard store the target in m_station
 * before calling the private helpers that read it, so that field must be set before any move.
 * GetStatus makes one read of the SDK activity and sorts it into OK, BUSY or ERROR. The waiting
 * operations block the calling thread for up to their poll limit.
 */
using Garderio.PrinterSDK;
using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace NorvaLix.src.Printing
{
    /// <summary>
    /// Driver that talks to the printer through the Garderio SDK. Every wait is a loop that sleeps one
    /// second and then reads PrinterInfo.CurrentActivity.
    /// </summary>
    public class GarderioPrinter : BasePrinter
    {
        
        private enum CardStatus
        {
            NoCardInPrinter = 0,
            CardFeeding,
            CardDockedOk,
            CardConnecting,
            CardConnected,
            CardDisconnecting,
            CardDisconnected,
            CardEjecting,
            CardHasError,
            CardFeedError,
            CardPrinting
        }

        /// <summary>
        /// Target station for the next move. FeedCard and MoveCard set it, and DockTheCard and
        /// MoveTheCard read it. It keeps its previous value when a position matches no case in
        /// their switches.
        /// </summary>
        private Station m_station;
        /// <summary>
        /// Passed as the hopper argument, either to MoveTo or to the APDU, in DockTheCard.
        /// </summary>
        private int inputHopper;


        public GarderioPrinter(String name)
        {
            printerName = name;
        }


        /// <summary>
        /// Waits in two phases: first until the printer reports Printing, then until it returns to
        /// Idle, with up to 600 polls in each phase. If either phase times out or sees a reported
        /// error, it throws an Exception with no message.
        /// </summary>
        public override void AwaitPrint()
        {
                if (PollForPrinterPrinting(printerName) == true)
                {
                }
                else
                {
                    throw new System.Exception();
                }

                if (PollForPrinterReady(printerName) == true)
                {
                }
                else
                {
                    throw new System.Exception();
                }
        }

        public override bool ConnectPrinter()
        {
            // A limit of 20 polls replaces the default of 600, so a connect gives up after about
            // 20 seconds if the printer does not reach Idle.
            bool connected = PollForPrinterReady(printerName, 20);
            return connected;
        }

        public override void DisconnectPrinter()
        {
            base.DisconnectPrinter();
        }

        public override bool EjectCard(bool toNOK = true)
        {
            
            bool card_ejected = false;
            // The result is whether the printer gets back to Idle after the eject move.
            if(EjectTheCard(printerName, toNOK) == true)
            {
                
                card_ejected = true;
            }
            return card_ejected;
        }

        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            // PRINT and RFID_ENCODER both feed to the ENCODER station, and OK and NOK both feed to
            // OUTPUT. The flip argument is not used here.
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    m_station = Station.ENCODER;
                    break;
                case PRINTER_POSITION.PRINT:
                    m_station = Station.ENCODER;
                    break;
                case PRINTER_POSITION.NOK:
                    m_station = Station.OUTPUT;
                    break;
                case PRINTER_POSITION.OK:
                    m_station = Station.OUTPUT;
                    break;
            }
            bool card_docked = DockTheCard(printerName);
            return card_docked;
        }

        public override PRINTER_STATUS GetStatus()
        {
            PRINTER_STATUS status = PRINTER_STATUS.OK;
            CurrentActivity current = GetCurrentActivity(printerName);
            // One read with no waiting. The four error activities give ERROR, the listed motion
            // and maintenance activities give BUSY, and all others give OK.
            switch (current)
            {
                case CurrentActivity.Error:
                case CurrentActivity.DispenseError:
                case CurrentActivity.SlotError:
                case CurrentActivity.OutputError:

                    status = PRINTER_STATUS.ERROR;
                    break;

                case CurrentActivity.Idle:
                case CurrentActivity.Ready:
                // default shares the OK branch with Idle and Ready, so any activity not listed
                // here, including SDK values added later, reports OK.
                default:
                    status = PRINTER_STATUS.OK;
                    break;
                case CurrentActivity.Printing:
                case CurrentActivity.Movement:
                case CurrentActivity.HopperManagement:
                case CurrentActivity.Checkerboard:
                case CurrentActivity.Diagnostic:
                case CurrentActivity.PointSearch:
                case CurrentActivity.RipSide:
                case CurrentActivity.InitCheckerboard:
                case CurrentActivity.ClearMedia:
                case CurrentActivity.Init:
                case CurrentActivity.ClearJams:
                case CurrentActivity.SlotFeedIn:
                case CurrentActivity.PowerSave:
                case CurrentActivity.DispensingCard:
                case CurrentActivity.CheckerboardEntry:
                case CurrentActivity.DispenseCleaning:
                case CurrentActivity.DispenseInit:
                case CurrentActivity.DispenseOpen:
                case CurrentActivity.DispenseClose:
                    status = PRINTER_STATUS.BUSY;
                    break;
            }

            return status;
        }

        public override bool MoveCard(PRINTER_POSITION pos)
        {
            // Unlike FeedCard, NOK sends the card to RETRANSFER here instead of OUTPUT.
            switch (pos)
            {
                case PRINTER_POSITION.RFID_ENCODER:
                    m_station = Station.ENCODER; 
                    break;
                case PRINTER_POSITION.PRINT:
                    m_station = Station.ENCODER;
                    break;
                case PRINTER_POSITION.NOK:
                    m_station = Station.RETRANSFER; 
                    break;
                case PRINTER_POSITION.OK:
                    m_station = Station.OUTPUT; 
                    break;
            }
            bool card_moved = MoveTheCard(printerName);
            return card_moved;
        }

        /// <summary>
        /// Each poll costs one second. The default of 600 polls waits up to about ten minutes, and
        /// ConnectPrinter's limit of 20 waits about twenty seconds. Returns true when Idle is seen,
        /// and false on a reported error or when the limit runs out.
        /// </summary>
        private bool PollForPrinterReady(String printerName, int counter = 600)
        {
            bool ready = true;
            PrinterInfo info = new PrinterInfo(printerName);

    
            ready = true;
            CurrentActivity current;
            do
            {
                Thread.Sleep(1000);
                current = info.CurrentActivity();
                counter--;
                // An error activity ends the wait early only if PrinterError gives a code other
                // than Success. Otherwise polling goes on until Idle or the limit.
                if ((current == CurrentActivity.Error) || (current == CurrentActivity.DispenseError) || (current == CurrentActivity.SlotError) || (current == CurrentActivity.OutputError))
                {
                    if (info.PrinterError() != PrinterError.Success)
                    {
                        return false;
                    }
                }

            } while ((current != CurrentActivity.Idle) && (counter > 0));
            // A counter of zero means the limit ran out before Idle was seen, so the result is
            // false.
            if (counter == 0)
            {
                ready = false;
            }
            return ready;
        }

        private CurrentActivity GetCurrentActivity(String printerName)
        {
            // Makes a new PrinterInfo on each call and reads the activity once, without waiting.
            PrinterInfo info = new PrinterInfo(printerName);
            return info.CurrentActivity();
        }

        private bool EjectTheCard(String printerName, bool toNOK = true)
        {
            Movement move = new Movement(printerName);
            // When toNOK is set, the card goes to RETRANSFER if that station already holds a card,
            // and to OUTPUT if it reports NoCard. Otherwise the card always goes to OUTPUT.
            if (toNOK)
            {
                PrinterInfo info = new PrinterInfo(printerName);
                if(info.StationStatus(Station.RETRANSFER) == StationStatus.NoCard){
                    move.MoveTo(Station.OUTPUT, 0);
                } else
                {
                    move.MoveTo(Station.RETRANSFER, 0);
                }
            }
            else
            {

                move.MoveTo(Station.OUTPUT, 0);
            };
     
            // The eject counts as done only when the printer returns to Idle within the default
            // 600 polls.
            return PollForPrinterReady(printerName);
        }

        private bool MoveTheCard(String printerName)
        {
            // Relies on m_station having been set by MoveCard just before. Hopper 0 is passed
            // because the card is already inside the printer.
            Movement move = new Movement(printerName);
            move.MoveTo(m_station, 0);
            return PollForPrinterReady(printerName);
        }


        /// <summary>
        /// Same loop as PollForPrinterReady, but it waits for Printing instead of Idle and has a
        /// fixed limit of 600 polls.
        /// </summary>
        private bool PollForPrinterPrinting(String printerName)
        {
            bool ready = true;
            PrinterInfo info = new PrinterInfo(printerName);

            int counter = 600;
            ready = true;
            CurrentActivity current;
            do
            {
                Thread.Sleep(1000);
                current = info.CurrentActivity();
                counter--;
                if ((current == CurrentActivity.Error) || (current == CurrentActivity.DispenseError) || (current == CurrentActivity.SlotError) || (current == CurrentActivity.OutputError))
                {
                    if (info.PrinterError() != PrinterError.Success)
                    {
                        return false;
                    }
                }
                
            } while ((current != CurrentActivity.Printing) && (counter > 0));
            if (counter == 0)
            {
                ready = false;
            }
            return ready;
        }

        private bool DockTheCard(String printerName)
        {
            bool docked = false;
            int cardSource = inputHopper;
            Movement move = new Movement (printerName);
            PrinterInfo info = new PrinterInfo(printerName);
            int cardHopper = cardSource;

            // The PERSO station is reached with a raw SendAPDU that carries the hopper, instead of
            // MoveTo, and it counts as docked at once without any wait.
            if(m_station == Station.PERSO)
            {
                info.SendAPDU(0x0F, 0x01, cardHopper, 0x00, 0x00, null);
            
            } else
            {
                move.MoveTo(m_station, cardHopper);
            }

          
            docked = false;
            
            if (m_station == Station.PERSO)
            {
                docked = true;
            }
            else
            {

                CurrentActivity current;
                // Allows up to 100 polls, one second apart, for the card to dock.
                int counter = 100;

                // The wait is chosen by a substring of the printer name. For "DTC" names the loop
                // stops on Error, ClearJams or SlotFeedIn; the last two count as docked because
                // only Error fails the check below.
                if (printerName.Contains("DTC"))
                {

                    do
                    {
                        Thread.Sleep(1000);
                        current = info.CurrentActivity();
                        counter--;

                        if ((current == CurrentActivity.Error) || ((current == CurrentActivity.ClearJams) || (current == CurrentActivity.SlotFeedIn)))
                        {
                            break;
                        }
                    } while (counter > 0);
                }
                else if (printerName.Contains("HDP"))
                {
                    // For "HDP" names, each poll reads both the target station's status and the
                    // activity, and stops on Error or when the station reports DockedToPrint.
                    docked = false;
                    do
                    {
                        Thread.Sleep(1000);
                        StationStatus stationStatus = info.StationStatus(m_station);
                        current = info.CurrentActivity();

                        counter--;

                        if ((current == CurrentActivity.Error) || (stationStatus == StationStatus.DockedToPrint))
                        {
                            break;
                        }
                    } while (counter > 0);

                }
                else
                {
                    // For any other name, the move has already been issued, but current is forced
                    // to Error, so the result is false.
                    current = CurrentActivity.Error;
                }

                // Docked only if the loop broke early on a state other than Error. For example, an
                // HDP printer that reports DockedToPrint on its third poll leaves counter at 97
                // and returns true. If all 100 polls run out, counter is 0 and the result is
                // false.
                if ((counter != 0) && (current != CurrentActivity.Error))
                        docked = true;

            }
            return docked;
        }
    }
}
