/*
 * Defines one flat enumeration of named identifiers, grouped only by the comments between members:
 * popup messages, form texts, status and thread messages, error texts, and a long run of
 * system-field and column-style names. No member has an explicit value, so the compiler numbers
 * them as int from 0 in declaration order, one higher per member. A member's number is therefore
 * its position in the whole list, and no two members share a value. Its ToString text is its exact
 * spelling, including case and underscores.
 */
using System;

namespace NorvaLix.src.Language
{
    public enum localeComponent
    {
        //Popup messages
        OnlinePictureRequest,
        /// <summary>
        /// OnlinePictureRequest takes 0 and EncodeOnly takes 1. Because 0 is also
        /// default(localeComponent), a field or array element of this type that was never assigned
        /// reads as OnlinePictureRequest.
        /// </summary>
        EncodeOnly,
        Login_InsertUser,
        /// <summary>
        /// Login_InsertPassword is 3, which is also EncodeOnly | Login_InsertUser (1 | 2). With
        /// plain sequential values and no Flags attribute, a bitwise combination of members lands
        /// on some other member instead of naming both.
        /// </summary>
        Login_InsertPassword,
        Login_UserDoesntExist,
        Login_UserBlocked,
        Login_WrongPassword,
        /// <summary>
        /// Counting from OnlinePictureRequest at 0, Max_Users is 7. The group comments mean nothing
        /// to the compiler, so Txt_Match continues at 8.
        /// </summary>
        Max_Users,

        //Common text snippets
        Txt_Match,
        Txt_User,
        Txt_Password,
        Txt_Error,
        Txt_Warning,
        Txt_Info,
        Txt_Connection,
        Txt_RequiredFields,
        Txt_RequiredField,
        Txt_CustomerFields,
        Txt_DisplayedFields,
        Txt_UserGroups,
        Txt_Source,
        Txt_Cardtypes,
        Txt_Users,
        Txt_UserGroup,
        /// <summary>
        /// Txt_Database is a different member, with a different number, from the plain Database
        /// member further down. Similar names are never merged.
        /// </summary>
        Txt_Database,
        Txt_Encoding,
        Txt_Cardtype,
        Txt_CustomerData,
        Txt_NewCustomerData,
        Txt_Log,
        Txt_Settings,
        Txt_New,
        Txt_UserName,
        Txt_NameEmpty,
        Txt_PrinterType,
        Txt_Printer,
        Txt_Options,
        Txt_History,

        //MainForm
        UserGuide,

        //CustomerDataForm
        EmptyVals,
        SaveChanges,
        UserGroupConnectedToUsers,
        Status_Active,
        Status_Blocked,
        Txt_Status,
        changePW,
        Txt_ImageExported,
        Label_UniC10UserRequired,
        Label_UniC10ResetWarning,
        Label_Folderpath,
        Label_Language,
        Label_SettingSavedAtRestart,

        //LayoutForm
        Btn_Save,
        Btn_Cancel,
        Btn_Reset,
        Btn_Print,
        Btn_Delete,
        CardCatetogy,
        /// <summary>
        /// Plain words such as Name, Comment, Type and Path are usable as members because they are
        /// reached through the enum type, as localeComponent.Name. They therefore do not clash with
        /// properties of the same name in calling classes.
        /// </summary>
        Name,
        Comment,
        NameAlreadyInUse,
        DeleteCategory,
        Msg_DeleteSure,
        ActionIrreversible,

        //Datagrid
        Context_Data,
        Context_Edit,
        Context_Copy,
        Context_Protocol,
        Data_singular,
        Data_plural,
        outOf,

        /// <summary>
        /// Members that stand outside any commented group, like this one, get numbered exactly as
        /// if they belonged to the surrounding group; only their position counts.
        /// </summary>
        Err_CardtypesLinked,

        //Display Selector
        Display_Cards,
        Display_List,
        Counter_Data,

        //Layout Editor
        Front,
        Back,
        Code,
        AutoNum,
        From,
        To,
        Field,
        Doubleclick,
        /// <summary>
        /// NameEmpty is a separate member from Txt_NameEmpty in the common text group. Each use
        /// must name the exact member intended, since they carry different numbers.
        /// </summary>
        NameEmpty,
        LayoutMissing,
        BatchNameMissing,

        //Overview
        Desc_Cardtype,
        Desc_Data,

        //VariableDataPanel
        With,
        Without,
        Reset,
        Apply,
        SpecificDate,

        //Import
        Import_File,
        Import_PictureDir,
        Import_FirstRowFieldNames,
        Import_Separator,
        Import_Preview,
        Import_Mapping,
        Import_Cardtype,
        Import_KeyField,
        Import_Action,
        Import,
        Import_NoMappingFound,
        Btn_Start,
        Import_ColumnInvalid,
        Import_KeyValNotMapped,

        //FeedCard
        Success,

        //Splashscreen
        Splash_LoadConfig,
        Splash_LoadLanguageSettings,
        Splash_DatabaseConnection,
        Splash_ErrDatabase,

        //Settings
        CustomerDB,
        DBType,
        Connection,
        Server,
        Encrypt,
        SystemDB,
        SameConnection,
        DatabaseAndTable,
        Database,
        Table,
        Create,
        Path,
        ReqMatchingMissing,
        /// <summary>
        /// CardId here is its own member, distinct from CardID and CARDID in the system-field
        /// block, even though the names differ only in case.
        /// </summary>
        CardId,
        Picture,
        CreatedBy,
        CreatedDate,
        Print,
        PrintedBy,
        CustomerFields,
        PresetValues,
        Type,
        OnNewData,
        DefaultCardtype,
        AllFields,
        PrioFields,
        PrioFieldsCaption,
        Config,
        ComPort,
        Printername,
        EncoderName,
        GroupsActive,
        Groups,
        Usr_Block,
        Usr_Role,
        InfoRole,
        BlockedFields,
        UserRights,
        Usr_Group,
        Basic,
        EditLayouts,
        CreateCardtypes,
        EditCardtypes,
        EditData,
        Multiprint,
        SettingsChange,
        UserEdit,
        Test,
        Pictures,
        Picture_Extension,
        Err_NoImage,
        Err_ImageFile,
        Err_ValEmpty,
        Err_FieldsMissing,
        Err_RequiredFieldsMissing,
        Err_RequiredImageMissing,

        //UniC10Coding
        Status_Coding,
        Status_CodingOK,
        Status_CodingFAIL,
        Status_Printing,
        Status_PrintingOK,
        Status_PrintingFAIL,
        Status_Ejecting,
        Status_FeedCard,
        Status_PrinterConnectionFAIL,
        Status_PrinterBusy,
        Status_PrinterErrorHardware,
        Status_EncoderConnection,
        Status_PrepareCoding,


        //UniC10User
        Txt_ChangeCardtype,
        Txt_Selected,
        Txt_NextCard,
        ERROR_Database,
        ERROR_Printer,
        ERROR_Encoder,
        ERROR_MultipleCardtypes,
        ERROR_NoCardtype,
        ERROR_NoLayout,
        ERROR_NoCodingFile,
        ERROR_NoEncoderSelected,
        ERROR_NoPrinterSelected,
        ERROR_UniC10Webservice,
        ERROR_Configuration,
        ERROR_UniC10Batch,
        ERROR_FeedCard,
        ERROR_FeedCardInfo,

        //Thread Messages
        Thread_FeedCard,
        Thread_EncoderConnection,
        Thread_PrepareCodingFail,
        Thread_StartCoding,
        Thread_CodingOK,
        Thread_CodingFail,
        Thread_StartPrinting,
        Thread_PrintFail,
        Thread_PrintOK,
        Thread_EjectCard,

        Thread_ConfigError,
        Thread_WebserviceError,
        Thread_DatabaseError,
        Thread_PrinterConnectionNOK,
        Thead_Finished,
        Thread_FailedEntries,

        Tip_RestartPrinter,
        Txt_License,
        Txt_LicenseInvalid,

        //Error Messages
        Err_CustomerDataNotSaved,
        Err_SavingData,
        Msg_ChangeAdminPassword,
        Msg_EnterNewPassword,
        Msg_RepeatNewPassword,
        Msg_PasswordNoOK,

        Err_PrintQueue,

        Msg_SaveSettings,
        Msg_GoBack,

        Err_Layout,

        //Info Messages
        Info_License,
        Info_LayoutLimit,
        Info_EntriesLimit,
        Info_ProduceCards,
        Info_Demo,

        Msg_ExitApplication,

        //Error Messages
        Info_AutoNumFailed,

        //Datenquelle
        Text_HasPictures,
        Text_PictureDir,

        Txt_PictureExplain,      
        Txt_SelectAll,

        //ID-Office running
        IDO_running,
        Show,
        //Register
        Txt_Register,
        Txt_LicenseCommission,
        Txt_RegKey,
        Txt_RegOnline,
        Txt_RegOffline,
        Txt_LicenseInfo,
        Txt_PrivacyInfo,
        Txt_Privacy,
        Txt_Reg,

        //Delete license
        Txt_DeleteReg,

        //After printing Field Reset
        ValidFrom, ValidTo,
        ChangeDBSettings, ReactivationOverdue,
        AllowDuplicates, DuplicateCardId,

        //Retry Printing Configuration
        Txt_RetryOption,

        //Num Generation
        MaxRetryFails,
        MaxCardID,
        Err_NumRangeConflict,
        Err_CardIdNotInRange,

        CustomerTableReadOnly,
        CustomerPrimaryKey,

        //Systemspaltennamen in der Kundentabelle
        sys_cardId,
        sys_cardType,
        sys_picture,
        sys_createdByUser,
        sys_createdDate,
        sys_uid1,
        sys_uid2,
        sys_printedByUser,
        sys_printedDate,
        sys_emailAddr,
        sys_signature,
        sys_walletValidDate,
        sys_updatedDate,
        sys_updatedByUser,
        sys_printCounter,
        sys_PhotoTakenDate,
        sys_RFIDEncodingDate,
        sys_RFIDEncodedByUser,


        //Filter
        Msg_UpdateFilter,

        //Importdienst / Column settings
        Txt_MainPath,
        Txt_UseColumn,
        Txt_UseFiles,
        Txt_MatchPictureName,
        Txt_SavePicture,
        Txt_DeleteImage,

        //User generierte Daten
        Generate_Data,
        Generate_Counter,

        Txt_Length,
        Txt_Filler,

        //Kartenübersicht
        Txt_Requested,
        Txt_Available,
        Txt_RequestExtImg,
        Txt_SendWallet,

        Txt_Ignored,

        //Signotec
        Signpad_type,
        Signpad,       

        Info_AccessLimit,

        Error_VarData,

        Txt_PrintReport,
        Txt_ManageReports,
        Txt_ChooseConfig,
        Error_Saving,

        //Cloud Services
        CloudService_RemoveBackground,

        //unc-10 remove background
        Txt_RemoveProtocolInfo,
        Txt_RemoveProtocolInfoErr,
        Txt_RemoveProtocolInfoOK,

        Txt_EditUIDConverter,
        Txt_ConverterInTechnology, //UID Converter

        //notification after data import
        Txt_ImportFinished,

        //Field Settings
        Settings_AutoNumGeneral,
        Settings_AutoNumOn,
        Settings_OnNewData,
        Settings_UseDefaultCardtype,

        //this components allow for setting a different field name
        lbNameSource, rbUseColumn, rbUseProgram, rbOnProduction,
        lbReAutoNum, chbReAutoNum, chbDisableAutoNumInKiosk,

        btnHelpAutoNum, btnHelpAction, btnHelpReAutoNum,

        //visible fields
        chbUseVisibleFields, chbOverrideGlobal, chbMarkAll, VisibleFields,

        groupSuboptions, groupValues, rbNoDropdown, rbManual, rbAutoGenDB, chbUserInputAllowed,
        colDBValue, colDisplayValue,

        //Bereicherte Texte
        menuVerwaltung, menuData, chbTestImgFile,

        //Verifyseal
        cbDexicon,

        FieldSettings_General,
        FieldSettings_Advanced,
        FieldSettings_Action,
        FieldSettings_AddNew,
        FieldSettings_Delete,
        Txt_FromFile,

        //Report On SignPad Settings
        ReportOnSignPad, PictureObjectOnReport,

        //user UI in lower right corner of signpad
        magicButton_Text, magicButton_Color, magicButton_ShowResult, magicButton_Refresh, magicButton_OnSelectedRecords,
        magicButton_UpdateOnClick, magicButton_Script,

        printReportNotPossible,

        //visible fields option
        arrangeVisibleFields,

        //Report Settings with Auto-Print option
        PrintReport_AutoPrint,

        UserDefinedActions,

        Script_ExecError,
        Script_ExecErrorID,
        Script_OutputMismatch,
        Script_OutputMismatchInfo,
        Script_AffectedRecords,
        Script_NonQueryResults,
        Script_ErrorProcessingResults,
        Script_SettingsMissing,
        Script_NoRecordsSelected,
        Script_InputInvalid,
        Script_ErrosDetected,
        Script_ErrorUpdatingRecord,

        Info_SettingsSaved,

        Export_Overwrite,
        Export_SaveNewConfiguration,
        Export_Load,
        Export_Presets,

        License_DeleteConfirmation,
        License_DeleteOnline,
        License_DeletedCompletely,

        Txt_UseReport,

        AdHocFields,
        AdHocFields_Add,
        AdHocFields_Delete,
        AdHocFields_Error_Msg,
        AdHocFields_UseForLayout,
        AdHocFields_Select,
        Info_LayoutLimitBasic,

        //User filter
        UserFilter_Main,
        UserFilter_Active,
        UserFilter_Column,
        UserFilter_Value,

        //System fields (ESystemField member names, see DatabaseWrapper.GetSystemFields)
        Cardtype,
        CUSTOMER_ID,
        PicturePath,
        Cardnumber,
        Mail,
        Uid1,
        Uid2,
        PrintCounter,
        Printed,
        Created,
        CreatedUser,
        Updated,
        UpdatedUser,
        Hidden,
        OriginalFileName,
        date_FileModified,
        date_FileCreate,
        ChangeTimestamp,
        Image,
        ChangeNote,
        PHOTO,
        EMAIL,
        CARDID,
        CustomerSignature,
        CardID,
        customerImage,
        customerSignature,
        cardDesign,
        contractId,
        lastPrintOrEncode,
        CARDTYPE,
        CARDNUMBER,
        FieldCardTypeID,
        FieldTemplateID,
        FieldValidFrom,
        FieldRevisionStatusID,
        FieldValidTo,
        FieldVoidDate,
        FieldPersonalizationDate,
        FieldDispatchDate,
        FieldID,
        FieldCustomerID,
        IDENTITY_UUID,
        IS_REMOTE,
        TEMPLATE,
        RECORD_LAST_PRINT,
        QR_RECORD_REMOVE,
        QR_COUNTER,
        RECORD_ID,
        NEW_WINDOW_WARNING,
        PHOTO_FILE,
        PHOTO_IDENT_NO,
        LATITUDE,
        LONGITUDE,
        SIGNATURE_FILE,
        REMOTE_IDENTITY_ID,
        DOCUMENT_NO_FORMAT,
        REMOTE_CREATE_TIME,
        card_id,
        active,
        cardType,
        proof_counter,
        entry_user,
        id,
        last_print,
        is_expired,
        print_permission,
        last_edit,
        entry_date,
        print_job,
        ask_reprint,
        lock_editing,
        delete_lock_date,
        proof_last_edit,
        edit_user,
        SYSTEM_FIELD_CARD_ID,
        SYSTEM_FIELD_PRINTER,
        SYSTEM_FIELD_CARD_TYPE,
        SYSTEM_FIELD_SAVE_TAG,
        SYSTEM_FIELD_BON_CARD,
        SYSTEM_FIELD_PRODUCTION_DATE,
        SYSTEM_FIELD_PRINT_DATE,
        SYSTEM_FIELD_ISSUE_DATE,
        SYSTEM_FIELD_EXPIRY_DATE,
        SYSTEM_FIELD_IMAGE,
        SYSTEM_FIELD_SIGNATURE,
        SYSTEM_FIELD_COUNTRY,
        SYSTEM_FIELD_CUSTOMER_COUNTRY,
        SYSTEM_FIELD_CVV,
        SYSTEM_FIELD_KD_INVOICE,
        SYSTEM_FIELD_FORMAT,
        SYSTEM_FIELD_LANGUAGE,
        SYSTEM_FIELD_SCHEMA,
        /// <summary>
        /// sys_printCount is distinct from sys_printCounter declared earlier, just as sys_UID1 and
        /// sys_UID2 are distinct from sys_uid1 and sys_uid2. Both sets of spellings exist side by
        /// side with unrelated numbers.
        /// </summary>
        sys_printCount,
        sys_printDateTime,
        sys_updateUserId,
        sys_updateDate,
        sys_createUserId,
        sys_createDate,
        sys_printUserId,
        sys_encodingUserId,
        sys_encodingDateTime,
        sys_photoTakenDateTime,
        sys_pictureData,
        sys_mail,
        sys_UID1,
        sys_UID2,
        sys_cardTypeId,
        sys_expiryDate,
        RELATION,
        RELATION__INDEX,
        SIGNATURE,
        PRINTJOB,
        LOCATION,
        CARDPRODUCTIONSTATE,
        LASTMODIFIED,
        PRINTSERVER,
        CARDPOSITION,
        PRINTER,
        PRINTER_NAME,
        ISSUINGOFFICE,
        ISSUINGOFFICENAME,
        ISSUINGCONTROLLER,
        REASON,
        VALIDITY,
        CARDHOLDERNAME,
        CARDHOLDERSURNAME,
        CARDHOLDERID,
        Dummy,
        PHOTO_IMAGE,
        RepeatCount,
        CardNumber,
        CardType,
        DispatchDate,
        PrintDate,
        LogN,
        LogOk,
        CreationDate,
        ExpiryDate,
        Responsible,
        DispatchOfficer,
        PrintOfficer,
        PrinterUsed,
        FileName,
        ImageDataId,
        DispatchNote,
        ImageDataSign,
        ImageDataExtra,
        PICTURE,
        BARCODE,
        systemField_portraitImage,
        systemField_customerSignatureImage,
        CUSTOMERNO,
        PRIMARYKEY,
        BILDDATEI,
        FOTO,
        SIGNATURBILD,
        /// <summary>
        /// ID and the lowercase id above are two separate members.
        /// </summary>
        ID,
        /// <summary>
        /// Long uppercase names with underscores are ordinary identifiers, and ToString reproduces
        /// them character for character.
        /// </summary>
        DATENSATZ_ZULETZT_BEARBEITET_AM,
        BENUTZERNAME_DES_LETZTEN_AUFTRAGSSCHRITTES,
        UHRZEIT_DES_LETZTEN_AUFTRAGSSCHRITTES,
        ARBEITSSCHRITTCODE_DES_LETZTEN_AUFTRAGSSCHRITTES,
        ARBEITSSCHRITTNAME_DES_LETZTEN_AUFTRAGSSCHRITTES,
        BATCHNUMMER,
        NOTIZ_FUER_NAECHSTE_GUELTIGKEITSVERLAENGERUNG,
        ZULETZT_DRUCKJOB_ABGESENDET_AM,
        ZULETZT_DRUCKJOB_ABGESENDET_AN_DRUCKERNAME,
        KARTENNUMMER,
        DRUCKER_STATUS,
        SIGNATURSTATUS,
        /// <summary>
        /// C# allows the trailing comma after the last member. Appending new members after this one
        /// is the only change that keeps every existing member's number. Inserting, removing or
        /// reordering anywhere above shifts the value of every member that follows. Casting an int
        /// past the last member gives an unnamed value for which Enum.IsDefined returns false.
        /// </summary>
        KARTENDRUCKVERSUCHE,
    }
}
