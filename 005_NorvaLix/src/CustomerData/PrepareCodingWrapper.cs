/*
 * Prepares the encoder for each requested card type using that card type's coding configuration
 * from the system database. The configuration comes either from UniC10 web service commissions or
 * from coding XML files in the configured source folder, depending on the system configuration.
 * For each card type that has coding data, the code builds encoder settings from the hardware
 * configuration, connects the encoder, and passes the coding information to the encoder DLL. One
 * system database connection is opened before the loop and shared by all card types. Problems are
 * shown in a message box and end the run with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorvaLix.src.Configuration;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;
using System.Text.Json;
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Encoding;
using NorvaLix.src.Logging;
using System.Numerics;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Licensing;

namespace NorvaLix.src.CustomerData
{
    public static class PrepareCodingWrapper
    {
        /// <summary>
        /// Returns true when every card type was either skipped or processed without a validation
        /// message or exception, and false at the first failure. When CheckCodeFlag is set, only
        /// card types whose code setting is true are prepared. The handle is passed unchanged to
        /// PrepareEncodingInit.
        /// </summary>
        public static bool PrepareCodingFiles(List<int> cardtypes, IDO360_DBConfig config, bool kioskMode, nint handle, bool CheckCodeFlag = false)
        {
            // if a layout is connected to a coding file, this file will get
            // loaded into the dll and the encoder gets prepared for encoding.

            // connect to system db
            DatabaseWrapper systemDB = new NorvaLix.src.Database.DatabaseWrapper(config.systemDBConfig);
            systemDB.Connect();
            // loop the possible cardtypes
            foreach (int cardtype in cardtypes)
            {
                // Any exception for one card type is shown to the user and stops the preparation.
                try
                {
                    // get the cardtype settings
                    IDO360_CardType cardtypeSettings = systemDB.GetCardtype(cardtype);
                    // A card type id with no settings in the database is skipped rather than
                    // treated as an error.
                    if (cardtypeSettings == null)
                    {
                        continue;
                    }
                    if (CheckCodeFlag && !cardtypeSettings.code)
                    {
                        continue;
                    }

                    CodingInformation codingInfo = new CodingInformation();
                    // The system configuration decides for all card types whether coding data
                    // comes from the UniC10 web service or from local coding files.
                    if (frmMainApp.GetSysConfig().useUniC10Webservice)
                    {
                        if (LicenseWrapper.UniC10InterfaceActive())
                        {
                            // check if at least 1 coding file is connected to this cardtype
                            if (cardtypeSettings.uniC10CodingInfo == null || (cardtypeSettings.uniC10CodingInfo != null && cardtypeSettings.uniC10CodingInfo.commissions.Count == 0))
                            {
                                MessageBox.Show(cardtypeSettings.name + ": " + LocaleWrapper.GetMsg(localeComponent.ERROR_NoCodingFile));
                                return false;
                            }
                            // The commissions become the coding files, so the non-empty check
                            // before the encoder step holds on this path.
                            codingInfo.codingFiles = cardtypeSettings.uniC10CodingInfo.commissions;
                            // check connection
                            UniC10Wrapper uni10 = new UniC10Wrapper();
                            if (!uni10.TestConnection())
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Webservice));
                                return false;
                            }
                            // check if the saved commission is available online and if the batchname is unique
                            uint savedCommission = (uint)cardtypeSettings.uniC10CodingInfo.savedCommission;
                            uint savedCommissionVersion = 0;
                            List<uint> availableCommissionVersion = new List<uint>();
                            List<uint> availableCommission = new List<uint>();
                            // Collects the id and version of every commission returned for the
                            // saved commission. The saved commission's version is taken from the
                            // entry whose id matches, and stays 0 if no entry matches.
                            foreach (var commission in uni10.GetCommissions(cardtypeSettings.uniC10CodingInfo.savedCommission))
                            {
                                if (commission.commissionID == savedCommission)
                                {
                                    savedCommissionVersion = commission.commissionVersion.commissionVersionID;
                                }
                                availableCommissionVersion.Add(commission.commissionVersion.commissionVersionID);
                                availableCommission.Add(commission.commissionID);
                            }
                            int checkCodingBatchIdResult = uni10.CheckCodingBatchId(savedCommission, savedCommissionVersion, availableCommissionVersion, cardtypeSettings.uniC10CodingInfo.batchName, availableCommission);
                            // Only a result of 0 stops preparation; any other value lets this card
                            // type continue to the encoder step.
                            if (checkCodingBatchIdResult == 0) // batch name not unique
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Batch));
                                return false;
                            }
                        }
                        else
                        {
                            // Unlike the other messages, this text is not taken from the locale
                            // resources.
                            MessageBox.Show("UniC10 Interface not licensed");
                            return false;
                        }                        
                    }
                    else
                    {
                        // check if at least 1 coding file is connected to this cardtype
                        if (cardtypeSettings.codingFiles == null || cardtypeSettings.codingFiles.Count == 0)
                        {
                            MessageBox.Show(cardtypeSettings.name + ": " + LocaleWrapper.GetMsg(localeComponent.ERROR_NoCodingFile));
                            return false;
                        }
                        codingInfo.codingFiles = cardtypeSettings.codingFiles;
                        // read the xml files content for each cardtype using the cardtype id
                        foreach (CodingFile codingFile in cardtypeSettings.codingFiles)
                        {
                            // load the content of the coding file
                            string content = System.IO.File.ReadAllText(frmMainApp.GetSysConfig().codingSourceFolder + @"\" + codingFile.fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                            // Any earlier settings object is replaced, and the raw XML text is
                            // stored on it. These are the same CodingFile objects that codingInfo
                            // refers to, so the encoder receives the loaded content.
                            codingFile.codingSettings = new CodingSettings();
                            codingFile.codingSettings.xmlString = content;
                        }
                    }
                    if (codingInfo.codingFiles != null && codingInfo.codingFiles.Count > 0)
                    {
                        // Encoder -> coding file preparation

                        BigInteger bigInt = 0;
                        bool syncError = false;
                        string committedBatchName = "";

                        // encoder settings from registry
                        HardwareSettings hardwareConfig = new HardwareConfig().GetHardwareSettings();
                        // Starts from the advanced encoder values; kiosk mode then overwrites all
                        // seven fields.
                        var encoderSettings = new NorvaLix.src.DataStructures.EncoderSettings
                        {
                            advanced = hardwareConfig.AdvancedEncoderSettings.Active,
                            encoderName = hardwareConfig.encoderName,
                            encoderComPort = hardwareConfig.encoderComport,
                            baudrate = hardwareConfig.AdvancedEncoderSettings.Baudrate,
                            parity = hardwareConfig.AdvancedEncoderSettings.Parity,
                            databits = hardwareConfig.AdvancedEncoderSettings.DataBits,
                            stopbits = hardwareConfig.AdvancedEncoderSettings.StopBits
                        };
                        // select encoder settings based on the application operation type
                        if (kioskMode)
                        {
                            // In kiosk mode the encoder-only name and port are used, together with
                            // the desktop advanced serial settings.
                            encoderSettings.advanced = hardwareConfig.DesktopAdvancedEncoderSettings.Active;
                            encoderSettings.encoderName = hardwareConfig.encOnlyName;
                            encoderSettings.encoderComPort = hardwareConfig.encOnlyPort;
                            encoderSettings.baudrate = hardwareConfig.DesktopAdvancedEncoderSettings.Baudrate;
                            encoderSettings.parity = hardwareConfig.DesktopAdvancedEncoderSettings.Parity;
                            encoderSettings.databits = hardwareConfig.DesktopAdvancedEncoderSettings.DataBits;
                            encoderSettings.stopbits = hardwareConfig.DesktopAdvancedEncoderSettings.StopBits;
                        }

                        // An exception from the encoder is not shown to the user. The reader is
                        // disconnected and the loop moves on to the next card type, so the method
                        // can still return true.
                        try
                        {
                            // connect the reader and start encoding preparation
                            Encoding.ENCODER.Connect(encoderSettings, false); // connect
                            // Only the exact value "DE" selects German in the DLL; any other
                            // value, including lowercase "de", selects English.
                            string lan = Properties.Settings.Default.ApplicationLanguage;
                            if (lan.Equals("DE"))
                                lan = "de";
                            else
                                lan = "en";
                            Encoding.ENCODER.SetDllLanguage(lan);
                            // The required order is connect, set the DLL language, prepare, then
                            // disconnect. The three ref arguments receive values from the DLL, but
                            // they are not read after this call.
                            Encoding.ENCODER.PrepareEncodingInit(codingInfo, handle, ref committedBatchName, ref bigInt, ref syncError);
                            Encoding.ENCODER.DisconnectReader();
                        }
                        catch (System.Exception)
                        {
                            Encoding.ENCODER.DisconnectReader();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // The message starts with the numeric card type id rather than its name. The
                    // database is disconnected before returning.
                    MessageBox.Show(cardtype + ": " + ex.Message);
                    systemDB.Disconnect();
                    return false;
                }
            }
            // disconnect from DB
            systemDB.Disconnect();
            // Reached only after every card type has been handled without a validation failure or
            // an exception outside the encoder block.
            return true;
        }
    }
}
