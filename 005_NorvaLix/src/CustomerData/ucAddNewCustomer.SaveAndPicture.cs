/*
 * Saves the customer shown in this control, and captures the pictures that go with it.
 * SaveCustomer reads the values gathered in savedCustomerData and turns the photo and signature
 * into image strings. It checks required fields and the card id, then either creates a new entry
 * or updates the current one through customerDB and systemDB. It also writes a protocol entry, and
 * an auto export entry when licensed, before switching to edit mode. TakePicture runs the capture
 * dialog set up by InitPictureCaptureSettings, may remove the background online, and stores a
 * front photo through SaveCustomerImage so the next save picks it up. GetCardId and
 * HasCardIdNumber read the card id field from the two field panels.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.ImgProc;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Licensing;
using NorvaLix.src.Printing;
using System.Drawing;
using System.Windows.Media;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Numerics;
using Svg;
using NorvaLix.src.Configuration;
using System.Threading;
using DRAROTIA.Core.Enums;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Models;
using IDOPictureCapture;

namespace NorvaLix.src.CustomerData
{
	public partial class ucAddNewCustomer:UserControl
	{
        /// <summary>
        /// Hides the cursor for the whole save; the error branches below show it again before
        /// returning. Work runs in a fixed order: collect values, convert images, validate, then
        /// write. No database call happens until RequiredFieldsMissing has passed.
        /// </summary>
        public void SaveCustomer(bool toEditWhenCreate = true)
        {
			Cursor.Hide();

			// Runs before any loop below reads savedCustomerData.
			SaveCustomerColValues(true);
			 
			SystemDBData picSD = new SystemDBData();

            // Only the first sys_pictureData entry is used. If its displayValue is empty and it
            // holds bytes, those bytes are Base64-encoded. If value is not a byte array, the
            // conversion gets null and throws, and customerField stays "". Otherwise its
            // displayValue is passed on as it is.
            if (!usingPlaceholderImage)
            {
				string customerField = "";

                foreach (object ColValueObject in savedCustomerData)
                {
                    if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_pictureData)
                    {
                        if (string.IsNullOrEmpty(((ColValueObject) as SystemDBData).displayValue) && ((ColValueObject) as SystemDBData).value != null)
                        {
							try
							{
								customerField = Convert.ToBase64String(((ColValueObject) as SystemDBData).value as byte[]);
								break;
							}
							catch (Exception) { break; }
                            
                        }
						else
						{
							//either typed in or the displayvalue holds residue of the imagestring
							customerField = ((ColValueObject) as SystemDBData).displayValue	;
						}
                        break;
                    }
                }

                // A clone of the displayed bitmap is converted, so the picture box keeps its own
                // image.
                picSD.displayValue = ImgProcWrapper.GetImageString((Bitmap)pbCustomerPicture.Image.Clone(), customerField);
            }
            else
            {
                // With the placeholder shown, an empty picture string is later passed to
                // SetPicture in both modes.
                picSD.displayValue = "";
            }

            SystemDBData signatureSD = new SystemDBData();

            // Same conversion for the signature, with an empty second argument; no signature image
            // gives "".
            if (pbSignature.Image != null)
            {
                signatureSD.displayValue = ImgProcWrapper.GetImageString((Bitmap) pbSignature.Image.Clone(), "");
            }
            else
            {
                signatureSD.displayValue = "";
            }
			 

			// When no layout is selected, the layout name falls back to "" while the id comes from
			// GetSelectedLayoutId on its own.
			int selectedLayoutId = GetSelectedLayoutId();

			var sLayout = GetSelectedLayout();
            string selectedLayoutName = sLayout != null ? sLayout.name : "";

			string errMessage = "";

			// Validation comes after the image conversion but before any write.
			// RequiredFieldsMissing may fill in its own message; otherwise the generic one is
			// used. The save button state is left unchanged on this path.
			if (RequiredFieldsMissing(ref errMessage))
            {
                Cursor.Show();

                if (string.IsNullOrEmpty(errMessage))
                {
                    errMessage = LocaleWrapper.GetMsg(localeComponent.Err_RequiredFieldsMissing);
                }

                MessageBox.Show(errMessage, LocaleWrapper.GetMsg(localeComponent.Btn_Save), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            switch (mode)
            {
                // Create builds a fresh object from systemDB, matches the column configs onto its
                // system list, and then fills it from savedCustomerData.
                case MODE.CREATE:

                    try
                    {
                        var cData = systemDB.InitCustomerDataObject(sysConfig);
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref cData.systemDataList);

                        cData.customerDataList = new List<CustomerDBData>(); //System system data 

                        foreach (object ColValueObject in savedCustomerData)
                        {
                            if (ColValueObject is CustomerDBData)
                            {
                                cData.customerDataList.Add((CustomerDBData) ColValueObject);
                            }

							// Mail and card id come from the SystemDBData entries and are copied
							// into cData; other system entries are not copied in this loop.
							if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_mail)
							{								
								DatabaseWrapper.SetMail(((ColValueObject) as SystemDBData).displayValue, ref cData);
							}

							if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_cardId)
							{
								// An empty field keeps card id 0. A value such as "12A" makes
								// Parse throw, so the message is shown and the method returns
								// before anything is written.
								BigInteger cardid = 0;
								try
								{
									if (!string.IsNullOrEmpty(((ColValueObject) as SystemDBData).displayValue))
									{
										// The card id is parsed as BigInteger, the same way edit
										// mode parses this field.
										cardid = BigInteger.Parse(((ColValueObject) as SystemDBData).displayValue);
									}
								}
								catch (Exception ex)
								{
									Cursor.Show();
									MessageBox.Show(ex.Message + " (" + LocaleWrapper.GetMsg(localeComponent.CardId) + ")");
									return;
								}
								DatabaseWrapper.SetCardId(cardid, ref cData);
							}

						}

						// The photo-taken time is set only when a new photo was captured in this
						// control and no placeholder is shown.
						DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), System.DateTime.Now, ref cData);
                        DatabaseWrapper.SetPicture(picSD.displayValue, ref cData);
                        if (!usingPlaceholderImage && PhotoEditedCalled)
                        {
                            DatabaseWrapper.SetPhotoTaken(System.DateTime.Now, ref cData);
                        }
                        DatabaseWrapper.SetSignature(signatureSD.displayValue, ref cData);
                        DatabaseWrapper.SetCardtype(selectedLayoutId, ref cData, selectedLayoutName);
                        
						// Card id checks run only when autoNumTrigger is MANUAL; otherwise neither
						// auto-number flag can be set and no range or duplicate check runs. Layout
						// with autoNum and an empty field sets hasCardIdLayout. Layout with
						// autoNum and a filled field needs the range check, plus uniqueness unless
						// duplicates are allowed. Without layout autoNum, an empty field sets
						// hasCardIdGlobalAuto only if globalAutoNum is on. A filled field is
						// range-checked only under globalAutoNum, and always duplicate-checked
						// unless allowed.
						bool hasCardIdCustom = true;
						if (sysConfig.autoNumTrigger != AutoNumTrigger.MANUAL) hasCardIdCustom = false;
						bool hasCardIdLayout = false;
                        bool hasCardIdGlobalAuto = false;


                        if(hasCardIdCustom)
						{
							if(sLayout != null && sLayout.autoNum)
							{
								if (!HasCardIdNumber())
								{
									hasCardIdLayout = true;
								} else
								{
									// HasCardIdNumber guarantees text but not digits: a
									// non-numeric or blank value makes Parse throw, and the outer
									// catch reports a saving error.
									BigInteger number = BigInteger.Parse(GetCardId());
									if(!CardIdInRange(number, selectedLayoutId))
									{
										Cursor.Show();
										MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
										return;
									}									

									// The two empty arguments give a lookup with no record to
									// exclude; edit mode passes the key column and this record's
									// key instead.
									if(!sysConfig.allowDuplicates && systemDB.CardIdExists(GetCardId(), DB_Tables.CUSTOMER_DATA.ToString(), RequiredCustomerFields.CARD_ID.ToString(), "",""))
									{
										Cursor.Show();
										MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId));
										return;
									}
								}
							}
							else
							{
								if (!HasCardIdNumber())
								{
									if(sysConfig.globalAutoNum)
										hasCardIdGlobalAuto = true;
								} else
								{
									if(sysConfig.globalAutoNum)
									{
										BigInteger number = BigInteger.Parse(GetCardId());
										if (!CardIdInRange(number, selectedLayoutId))
										{
											Cursor.Show();
											MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
											return;
										}
									}

									if (!sysConfig.allowDuplicates && systemDB.CardIdExists(GetCardId(), DB_Tables.CUSTOMER_DATA.ToString(), RequiredCustomerFields.CARD_ID.ToString(), "", ""))
									{
										Cursor.Show();
										MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId));
										return;
									}
								}
							}
						}

						// Inside this loop the names systemDB and customerDB are the loop
						// variables, not the fields of the same names. Every system field with a
						// mapToColumn ends up with a matching customer entry. A missing one is
						// added empty, taken from the first field in allCustomerFields with that
						// name, before MapCustomerToSystemAtUpdate runs.
						foreach (SystemDBData systemDB in cData.systemDataList)
						{
							if (!string.IsNullOrEmpty(systemDB.column.configuration.mapToColumn))
							{
								//Check if there already is a mapping for this systemDB column
								bool mapToColumnExists = false;
								foreach (CustomerDBData customerDB in cData.customerDataList)
								{
									if (customerDB.column.name.Equals(systemDB.column.configuration.mapToColumn))
									{
										mapToColumnExists = true;
										break;
									}
								}
								if (!mapToColumnExists)
								{
									//Add missing mapping for system data
									foreach (CustomerField c in allCustomerFields)
									{
										if (c.name.Equals(systemDB.column.configuration.mapToColumn))
										{
											CustomerDBData nULLData = new CustomerDBData();
											nULLData.column = c;
											cData.customerDataList.Add(nULLData);
											break;
										}
									}
								}
							}
						}

						DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);

						// An empty primaryKeyValue after this call counts as a failed insert: the
						// else branch shows an error and returns without writing system data.
						customerDB.CreateNewCustomerEntry(ref cData);

                        if (!string.IsNullOrEmpty(cData.primaryKeyValue))
						{
                            // System data is written only once the customer entry has a key, since
                            // both rows are tied to cData.primaryKeyValue.
                            systemDB.InsertCustomerSystemData(cData, true, false, false);

							#region GetNumberCardType

							// The number is assigned after the insert. The two flags come from
							// different branches above, so only one of the calls runs. On success,
							// the customer entry is updated again only when sys_cardId has a
							// mapping column, so the mapped column receives the number. On failure
							// the record stays saved without a number, and the cursor is hidden
							// again because the save goes on.
							if (hasCardIdLayout || hasCardIdGlobalAuto)
							{
								bool autoNumSuccess = false;

								if(hasCardIdLayout)
								{
									autoNumSuccess = systemDB.GetMaxCardnumberCard(sLayout.cardTypeId, ref cData, sLayout.numFrom, sLayout.numTo);
								}
								if(hasCardIdGlobalAuto)
								{
									autoNumSuccess = systemDB.GetGlobalMaxNumber(allLayouts, ref cData, sysConfig.autoNumFrom, sysConfig.autoNumTo);
								}

								
								if (autoNumSuccess)
								{
									if (!string.IsNullOrEmpty(DatabaseWrapper.GetMappingColumnName(cData, ESystemField.sys_cardId)))
									{
										DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);
										customerDB.UpdateCustomerEntry(cData);
									}
								}
								else
								{
									Cursor.Show();
									MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
									Cursor.Hide();
								}
							}

							#endregion
						}
						else
						{
							Cursor.Show();
							Update();
							MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData));
							return;
						}

						// Logged only after a successful insert, since the failed-key branch
						// returns earlier.
						ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE,ProtocolDesc.None,"",1,cData.cardtype, cData);

						#region AUTO EXPORT ENTRY
						// The stored record is read back from both databases into a new object
						// that has an entry for every customer field. Cardtype 0 is replaced by
						// the default when useDefaultCardtype is set. Any error is only logged,
						// and the save still counts as done.
						if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.ACCDB) //ACCDB types only for now
						{
							try
							{
								List<SystemField> systemFields = systemDB.GetSystemFields();
								CCustomerData customerData = customerDB.InitCustomerDataObject(sysConfig, systemFields);
								DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref customerData.systemDataList);
								customerData.primaryKeyValue = cData.primaryKeyValue;

								foreach (CustomerField c in allCustomerFields)
								{
									customerData.customerDataList.Add(new CustomerDBData() { column = c });
								}
								customerDB.GetCustomerEntryData(ref customerData);
								systemDB.GetSystemEntryData(ref customerData);

								DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, layouts, users);
								if (customerData.cardtype == 0 && sysConfig.useDefaultCardtype)
								{//Set selected value from default if not set
									customerData.cardtype = sysConfig.defaultCardtypeId;
								}

								systemDB.InsertAutoExportEntry(customerData, ExportAction.CREATE, null);
							}
							catch (Exception)
							{
								ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
							}
						}

						#endregion

						// The list always holds exactly one key, so this branch always runs.
						// Switching to EDIT here means a second save of the same record updates it
						// instead of creating a duplicate.
						List<string> cids = new List<string>();
                        cids.Add(cData.primaryKeyValue);

                        if (cids.Count > 0)
                        {
                            customerIDList = cids;
                            mode = MODE.EDIT;
                            ShowCustomerData(cids[0]);
                            currentID = cData.primaryKeyValue;

                        }

                    }
                    catch (Exception ex)
                    {
                        Cursor.Show();
                        Update();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData) + ": " + ex.Message);
                        ErrorLog.CreateEntry("Datensatz speichern", ex.Message, LogType.ERROR);
                        SetBtnSaveActive(true);
                        return;
                    }

                    break;

                // Edit works on currentSelectedDataset with a new customer list. When the customer
                // table is read-only the list stays empty, so only mail, card id and the other
                // system values below change.
                case MODE.EDIT:
                    try
                    {
                        CCustomerData cData = currentSelectedDataset;

                        cData.customerDataList = new List<CustomerDBData>(); //system data 

                        foreach (object ColValueObject in savedCustomerData)
                        {
                            if (!sysConfig.customerTableReadOnly && ColValueObject is CustomerDBData)
                            {
                                cData.customerDataList.Add((CustomerDBData) ColValueObject);
                            }
							if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_mail)
							{
								DatabaseWrapper.SetMail(((ColValueObject) as SystemDBData).displayValue, ref cData);
							}
							if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_cardId)
							{
								BigInteger cardid = 0;
								try
								{
									if (!string.IsNullOrEmpty(((ColValueObject) as SystemDBData).displayValue))
									{
										cardid = BigInteger.Parse(((ColValueObject) as SystemDBData).displayValue);
									}
								}
								catch (Exception ex)
								{
									Cursor.Show();
									MessageBox.Show(ex.Message + " (" + LocaleWrapper.GetMsg(localeComponent.CardId) + ")");
									return;
								}
								DatabaseWrapper.SetCardId(cardid, ref cData);
							}

						}

						// Photo-taken time: set to now for a new photo, cleared for the
						// placeholder, and otherwise left as stored.
						DatabaseWrapper.SetPicture(picSD.displayValue, ref cData);
                        if (!usingPlaceholderImage && PhotoEditedCalled)
                        {
                            DatabaseWrapper.SetPhotoTaken(System.DateTime.Now, ref cData);
                        }
                        if (usingPlaceholderImage)
                        {
                            DatabaseWrapper.SetPhotoTaken(null, ref cData);
                        }
                        DatabaseWrapper.SetSignature(signatureSD.displayValue, ref cData);
                        DatabaseWrapper.SetCardtype(selectedLayoutId, ref cData, selectedLayoutName);

                        // Unlike create mode, these checks run whatever autoNumTrigger is set to:
                        // first duplicates, which passes this record's key, then range. A
                        // non-numeric field throws in Parse and reaches the outer catch.
                        if (HasCardIdNumber())
                        {
                            if(!frmMainApp.GetSysConfig().allowDuplicates && systemDB.CardIdExists(GetCardId(), DB_Tables.CUSTOMER_DATA.ToString(), RequiredCustomerFields.CARD_ID.ToString(), CustomerTableReference.CUSTOMER_TABLE_ID.ToString(), cData.primaryKeyValue.ToString()))
							{
								Cursor.Show();
								MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId));
								return;
							}
							if(!CardIdInRange(BigInteger.Parse(GetCardId()), selectedLayoutId))
							{
								Cursor.Show();
								MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
								return;
							}
						}

						DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), System.DateTime.Now, ref cData);

						DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);
						
                        List<SystemField> allSF = systemDB.GetSystemFields();

                        #region AUTO EXPORT ENTRY
                        // Snapshot of the stored record taken before anything is written, so the
                        // export entry below can carry both old and new state. If loading fails it
                        // is only logged, and oldCData may stay null or half filled.
                        CCustomerData oldCData = null;
                        if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.ACCDB) //ACCDB types only for now
                        {
                            try
                            {
                                oldCData = customerDB.InitCustomerDataObject(sysConfig, allSF);
	                            DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref oldCData.systemDataList);
	                            oldCData.primaryKeyValue = cData.primaryKeyValue;

	                            foreach (CustomerField c in allCustomerFields)
	                            {
		                            oldCData.customerDataList.Add(new CustomerDBData() { column = c });
							   }
                               customerDB.GetCustomerEntryData(ref oldCData);
	                            systemDB.GetSystemEntryData(ref oldCData);

                                DatabaseWrapper.MapCustomerValuesToSystem(ref oldCData, layouts, users);
                                if (oldCData.cardtype == 0 && sysConfig.useDefaultCardtype)
                                {//Set selected value from default if not set
                                    oldCData.cardtype = sysConfig.defaultCardtypeId;
                                }
                            }
                            catch (Exception AutoExporterr)
                            {
                                ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                            }
                        }
                        #endregion

                        // The customer table is written only when it is not read-only; system data
                        // is written in every case.
                        if (!sysConfig.customerTableReadOnly)
                        {
                            customerDB.UpdateCustomerEntry(cData);

							if (config.customerDBConfig.dbType == DB_TYPE.ODBC)
							{
								Thread.Sleep(2000); //workaround :/ (Datasource undetected if Editor is closed too fast)
							}
						}
                        systemDB.InsertCustomerSystemData(cData, false, false, false);

						ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, cData.cardtype, cData);

						#region AUTO EXPORT ENTRY
						// Reloads the record after the writes and passes the new state together
						// with the earlier snapshot.
						if (LicenseWrapper.AutoExportActive() && config.systemDBConfig.dbType == DB_TYPE.ACCDB) //ACCDB types only for now
						{
							try
							{
								CCustomerData customerData = customerDB.InitCustomerDataObject(sysConfig, allSF);
								DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref customerData.systemDataList);
								customerData.primaryKeyValue = cData.primaryKeyValue;

								foreach (CustomerField c in allCustomerFields)
								{
									customerData.customerDataList.Add(new CustomerDBData() { column = c });
								}
                                customerDB.GetCustomerEntryData(ref customerData); //now reloads all non edited data too objects
                                systemDB.GetSystemEntryData(ref customerData);

                                DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, layouts, users);
                                if (customerData.cardtype == 0 && sysConfig.useDefaultCardtype)
                                {//Set selected value from default if not set
                                    customerData.cardtype = sysConfig.defaultCardtypeId;
                                }

                                systemDB.InsertAutoExportEntry(customerData, ExportAction.EDIT, oldCData);
                            }
							catch (Exception AutoExporterr)
							{
								ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
							}
						}

						#endregion

						UpdateWallet();

						// Redisplays the saved record from the database.
						mode = MODE.EDIT;
                        ShowCustomerData(cData.primaryKeyValue);
					}
					catch (Exception ex)
                    {
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData) + ": " + ex.Message);
                        ErrorLog.CreateEntry("Datensatz speichern", ex.Message, LogType.ERROR);
                        SetBtnSaveActive(true);
                        return;
                    }
                    break;
            }
            // Reached only after a save that did not return early. The save button is disabled
            // until the next change, and the cursor is shown again.
            SetBtnSaveActive(false);
            lbCArdtype.Focus();
            Update();
            Cursor.Show();

        }

		/// <summary>
		/// Uses the default argument of SaveCustomer.
		/// </summary>
		private void SaveCustomer_Click(object sender, EventArgs e)
        {
			SaveCustomer();
		}

		/// <summary>
		/// Returns a fixed settings document. Only WidthRatio and HeightRatio vary, taken from
		/// currentRatio.w and currentRatio.h; every other value is a literal.
		/// </summary>
		private string CreateImgProcXML()
        {
            string xml = "<?xml version=\"1.0\"?>" + "\r\n" +
                           "<Settings>" + "\r\n" +
                           "  <Brightness>0</Brightness>" + "\r\n" +
                           "  <Contrast>10</Contrast>" + "\r\n" +
                           "  <Rotate>0</Rotate>" + "\r\n" +
                           "  <Red>0</Red>" + "\r\n" +
                           "  <Green>0</Green>" + "\r\n" +
                           "  <Blue>0</Blue>" + "\r\n" +
                           "  <Filter>0</Filter>" + "\r\n" +
                           "  <ActivateFilter>0</ActivateFilter>" + "\r\n" +
                           "  <IgnoreRGB>0</IgnoreRGB>" + "\r\n" +
                           "  <IgnoreCorrections>0</IgnoreCorrections>" + "\r\n" +
                           string.Format("  <WidthRatio>{0}</WidthRatio>", currentRatio.w) + "\r\n" +
                           string.Format("  <HeightRatio>{0}</HeightRatio>", currentRatio.h) + "\r\n" +
                           "  <CameraName>Integrated Webcam</CameraName>" + "\r\n" +
                           "  <CameraIPAdress>rtsp://</CameraIPAdress>" + "\r\n" +
                           "  <CameraCurrent>1</CameraCurrent>" + "\r\n" +
                           "  <GreenLeft>101,25</GreenLeft>" + "\r\n" +
                           "  <GreenRight>101,25</GreenRight>" + "\r\n" +  
                           "  <GreenTop>135</GreenTop>" + "\r\n" +
                           "  <GreenBottom>135</GreenBottom>" + "\r\n" +
                           "  <BlueLeft>138,75</BlueLeft>" + "\r\n" + 
                           "  <BlueRight>341,25</BlueRight>" + "\r\n" +
                           "  <BlueTop>45</BlueTop>" + "\r\n" +
                           "  <BlueBottom>315</BlueBottom>" + "\r\n" +
                           "  <FaceDetect>1</FaceDetect>" + "\r\n" +
                           "  <ImageSize>1024</ImageSize>" + "\r\n" +
                           "</Settings>";

            return xml;
        }

        /// <summary>
        /// The tracker values come from the stored hardware settings, and SaveCurrentTrackerValues
        /// writes them back after the dialog. Input comes from a folder under the common documents
        /// path, and output goes to sysConfig.imageDir.
        /// </summary>
        private void InitPictureCaptureSettings(PictureCaptureSettings.CaptureMode givenmode, ImageRatio ratio)
        {
            float elWidth = ratio.fWidth;
            float elHeight = ratio.fHeight;

            HardwareSettings hws = new HardwareConfig().GetHardwareSettings();
            int widthTracker = hws.sizeTrackerValue;
            int heightTracker = hws.heightTrackerValue;

            PictureCaptureSettings.CaptureMode mode = givenmode;

            System.Drawing.Color color = ColorCodes.Primary;
            string inputDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory;
            string outputDir = sysConfig.imageDir;

            PictureCaptureSettings.Initialize(elWidth, elHeight, widthTracker, heightTracker, mode, color, inputDir, outputDir);
            // Cleared so that any value found after the dialog cannot be left over from an earlier
            // capture.
            PictureCaptureSettings.Default.ResultImageBase64 = null;
        }

        /// <summary>
        /// Read-modify-write of the hardware settings: only the two tracker values change, and all
        /// other stored settings are written back as they were read.
        /// </summary>
        private void SaveCurrentTrackerValues()
        {
            int widthTrackerValue = PictureCaptureSettings.Default.SizeTrackerValue;
            int heightTrackerValue = PictureCaptureSettings.Default.HeightTrackerValue;

            HardwareSettings hws = new HardwareConfig().GetHardwareSettings();
            hws.heightTrackerValue = heightTrackerValue;
            hws.sizeTrackerValue = widthTrackerValue;
            new HardwareConfig().SaveHardwareSettings(hws);
        }

		/// <summary>
		/// Returns "" when no layout is selected; TakePicture then uses the image as captured.
		/// Otherwise it sends the captured Base64 with the layout's cloudServiceOption.
		/// </summary>
		private async Task<string> RemoveBackgroundImage()
		{
			IDO360_CardType selectedLayout = GetSelectedLayout();
			if (selectedLayout == null) return "";
            var client = new OnlineServiceWorker();
            return await client.RemoveBackground(PictureCaptureSettings.Default.ResultImageBase64, selectedLayout.cloudServiceOption);
        }

        /// <summary>
        /// Async event handler; TakePicture discards its own exceptions, so none reach this handler
        /// from inside its try block.
        /// </summary>
        private async void btnAddNewPicture_Click(object sender, EventArgs e)
        {
            await TakePicture(PictureCaptureSettings.CaptureMode.IMAGE);
        }

        /// <summary>
        /// Takes the picture of the selected tab through the capture dialog in the given mode
        /// (camera, or a file for btnAddPhotoAlt).
        /// </summary>
        private async Task TakePicture(PictureCaptureSettings.CaptureMode mode)
        {
			// Tab 0 is the front photo using currentRatio; tab n uses additionalRatios[n - 1], so
			// tab 2 reads additionalRatios[1].
			if (tabControl1.SelectedIndex == 0)//front
			{
				InitPictureCaptureSettings(mode, currentRatio);
			}
			else//other
			{
                InitPictureCaptureSettings(mode, additionalRatios[tabControl1.SelectedIndex -1]);
            }            

            try
            {
                using (PictureCapture capture = new PictureCapture())
                {
                    capture.ShowDialog();

                    // Runs after the dialog closes, whether or not an image was produced.
                    SaveCurrentTrackerValues();
                    
                    if (!string.IsNullOrEmpty(PictureCaptureSettings.Default.ResultImageBase64))
                    {
                        byte[] byteData = null;

                        // The background removal result, when not empty, replaces the captured
                        // image before decoding.
                        string removedBgString = await RemoveBackgroundImage();
                        if (!string.IsNullOrEmpty(removedBgString))
                        {
                            byteData = Convert.FromBase64String(removedBgString);
                        }
                        else
                        {
                            byteData = Convert.FromBase64String(PictureCaptureSettings.Default.ResultImageBase64);
                        }

                        using (MemoryStream imgStream = new MemoryStream(byteData))
                        {
                            // The decoded image is copied into a new bitmap, so it does not depend
                            // on the stream once the stream is disposed.
                            Image img;
                            using (Image loaded = Image.FromStream(imgStream))
                            {
                                img = new Bitmap(loaded);
                            }

							int index = tabControl1.SelectedIndex;
							// Front tab only: marks a new photo, turns off the placeholder, and
							// copies it into savedCustomerData for the next save.
							// selectedImgString keeps the dialog's own Base64 even when the
							// background was removed, while currentImgBytes holds the bytes that
							// were decoded and shown.
							if(index == 0)
							{
								PhotoEditedCalled = true;
								pbCustomerPicture.Image = img;
								selectedImgString = PictureCaptureSettings.Default.ResultImageBase64;
								currentImgBytes = byteData;

								btnDeletePhoto.Enabled = true;
								usingPlaceholderImage = false;
								SaveCustomerImage();
							}
							else
							{
								// The picture box is taken as the first child of the tab page's
								// first control; if that fails, the image is not shown and no
								// error appears.
								try
								{
									(tabControl1.TabPages[index].Controls[0].Controls[0] as PictureBox).Image = img;
								}
								catch(Exception) { }
							}
							
							// A new picture counts as an edit, so the save panel is enabled.
							if (!pnSave.Enabled)
                            {
                                pnSave.Enabled = true;
                                isInEdit = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Runs even after a cancelled dialog or a swallowed error, so the preview always shows
            // the current pictures.
            DisplayLayoutPreview();
        }

        /// <summary>
        /// Writes both the string and the bytes into the first sys_pictureData entry. SaveCustomer
        /// uses displayValue when it is not empty, and encodes value otherwise. Without such an
        /// entry nothing is stored.
        /// </summary>
        private void SaveCustomerImage()
        {
            foreach (object ColValueObject in savedCustomerData)
            {
                if (ColValueObject is SystemDBData && ((ColValueObject) as SystemDBData).column.systemField == ESystemField.sys_pictureData)
                {
                    (ColValueObject as SystemDBData).displayValue = selectedImgString; 
					(ColValueObject as SystemDBData).value = currentImgBytes;
                    break;
                }
            }
        }

		/// <summary>
		/// Searches flowCarddata first, then flowPrioFields, and stops at the first control tagged
		/// with the sys_cardId field. A matching control that is neither ucCombobox nor ucTextbox
		/// yields "". When no control matches, "" is returned.
		/// </summary>
		private string GetCardId()
        {
			string cardId = "";

            foreach (Control c in flowCarddata.Controls)
            {
                if (c.Tag is SystemField)
                {
                    SystemField sf = (SystemField)c.Tag;
                    string val = "";

                    if (sf.systemField == ESystemField.sys_cardId)
                    {
                        if (c is ucCombobox)
                            val = ((ucCombobox) c).GetText();
                        else if (c is ucTextbox)
                            val = ((ucTextbox) c).GetText();
                        return val;
                    }
                }
            }

			foreach (Control c in flowPrioFields.Controls)
			{
				if (c.Tag is SystemField)
				{
					SystemField sf = (SystemField)c.Tag;
					string val = "";

					if (sf.systemField == ESystemField.sys_cardId)
					{
						if (c is ucCombobox)
							val = ((ucCombobox)c).GetText();
						else if (c is ucTextbox)
							val = ((ucTextbox)c).GetText();
						return val;
					}
				}
			}

			return cardId;
        }

		/// <summary>
		/// Uses the same search order as GetCardId. The result is true only for non-empty text, and
		/// false when no card id control is found. Whitespace-only text counts as a number here,
		/// but BigInteger.Parse fails on it later.
		/// </summary>
		private bool HasCardIdNumber()
		{
			bool hasCardNumber = false; 

            foreach (Control c in flowCarddata.Controls)
			{
				if (c.Tag is SystemField)
				{
					SystemField sf = (SystemField)c.Tag;
					string val = "";

					if (sf.systemField == ESystemField.sys_cardId)
					{
						if (c is ucCombobox)
							val = ((ucCombobox)c).GetText();
						else if (c is ucTextbox)
							val = ((ucTextbox)c).GetText();
						if (string.IsNullOrEmpty(val))
							return false;
						else return true;
					}
				}
			}
			foreach (Control c in flowPrioFields.Controls)
			{
				if (c.Tag is SystemField)
				{
					SystemField sf = (SystemField)c.Tag;
					string val = "";

					if (sf.systemField == ESystemField.sys_cardId)
					{
						if (c is ucCombobox)
							val = ((ucCombobox)c).GetText();
						else if (c is ucTextbox)
							val = ((ucTextbox)c).GetText();
						if (string.IsNullOrEmpty(val))
							return false;
						else return true;
					}
				}
			}

			return hasCardNumber;
		}
	}
}
