/*
 * Builds the column settings for one chosen profile by combining fields read from the system
 * database, columns read from the configured customer table, and fixed column sets defined by
 * enums. The single method reads configuration, opens two database wrappers and fetches both field
 * lists. A switch on the profile then appends entries in a set order. The existing-table profile
 * adds customer columns and then system fields; the other three profiles add system fields and
 * then an enum-driven column set. Each entry carries a name, a visibility flag, a blocked flag
 * and, where set, a UI read-only flag or a target column. Nothing is cached, so every call queries
 * both databases again and returns a new list.
 */
using System;
using System.Collections.Generic;
using DRAROTIA.Core.Enums;
using NorvaLix.src;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// Keeps no fields of its own; all state lives in the locals of the single method, so separate
    /// calls build separate lists.
    /// </summary>
    public static class ConfigurationProfile
    {
        /// <summary>
        /// Returns a newly built list for the given profile. A profile value that matches none of
        /// the four cases skips the switch and yields an empty list, although both databases have
        /// already been queried by then. Exceptions from the configuration or database calls are
        /// not caught here and reach the caller.
        /// </summary>
        public static List<ColumnConfiguration> GetConfigurationProfile(EConfigurationProfile profile)
        {
            // The local list has the same name as the class. Inside this method that name refers
            // to the list, so every Add below appends to the result returned at the end.
            List<ColumnConfiguration> ConfigurationProfile = new List<ColumnConfiguration>();

            // Configuration is read on every call. It supplies both connection settings and the
            // customer table name used below.
            IDO360_DBConfig configData = ConfigWrapper.GetConfigData();
            // The first wrapper targets the system database, and its field list feeds every
            // profile.
            DatabaseWrapper dbw_sys = new DatabaseWrapper(configData.systemDBConfig);
            // Each profile appends the system entries in the order this list comes back. A null
            // list would make the foreach loops below throw.
            List<SystemField> systemFields = dbw_sys.GetSystemFields();

            // A second wrapper targets the customer database. Its columns are read for every
            // profile, but only the existing-table case uses them.
            DatabaseWrapper dbw_cus = new DatabaseWrapper(configData.customerDBConfig);
            // The table name comes from configuration, so the customer entries reflect whichever
            // table is configured at call time.
            List<CustomerField> customerFields = dbw_cus.GetCustomerColumns(configData.customerTable);


            // Each case appends entries in two passes, so an entry's position follows its pass and
            // then its source order. There is no default case, so an unmatched profile leaves the
            // list empty.
            switch (profile)
            {
                // Existing-table profile: the customer table's own columns come first, then every
                // system field. No enum-defined column set is added here.
                case EConfigurationProfile.EXIST_TABLE:
                    // * customerTable
                    // 1) Sloupce customer table - vše bude zobrazeno, protože to není systémový sloupec
                    foreach (CustomerField column in customerFields)
                    {
                        // Customer columns are shown, unblocked and editable in the UI, and get no
                        // target column. If a customer column has the same name as a system field,
                        // the list gets two entries with that name, because nothing here removes
                        // duplicates.
                        ColumnConfiguration col = new ColumnConfiguration();
                        col.name = column.name;
                        col.isVisible = true;
                        col.isBlocked = false;
                        col.UIReadonly = false;
                        // Customer entries are appended in the order GetCustomerColumns returns
                        // them, ahead of every system entry.
                        ConfigurationProfile.Add(col);
                    }


                    // * systemTable
                    // 2) Systémové - potřeba iterrovat, stejně je potřeba zobrazit každý sloupec, kvůli výchozí hodnotě
                    foreach (SystemField column in systemFields)
                    {
                        // One entry is created for each system field, with no filtering.
                        ColumnConfiguration sysColumn = new ColumnConfiguration();
                        // The name is the enum member name, not a database column name. For
                        // example, a field whose systemField is IS_REMOTE becomes "IS_REMOTE".
                        sysColumn.name = column.systemField.ToString();
                        // An empty target means the system field is not mapped onto any other
                        // column in this profile. The blocked and UI read-only flags are not set
                        // for system entries, so they keep whatever ColumnConfiguration starts
                        // with.
                        sysColumn.mapToColumn = "";

                        // Visibility starts as true and is cleared only by the check below, so
                        // every other system field member is shown.
                        sysColumn.isVisible = true;
                        if (
                            column.systemField == ESystemField.IDENTITY_UUID
                            || column.systemField == ESystemField.IS_REMOTE)
                        {
                            // IDENTITY_UUID and IS_REMOTE are the only system fields hidden in
                            // this profile.
                            sysColumn.isVisible = false;
                        }

                        // Every system field is added, so the result length is the customer column
                        // count plus the system field count. For example, 12 customer columns and
                        // 20 system fields give 32 entries.
                        ConfigurationProfile.Add(sysColumn);
                    }
                    break;

                // In this profile, system fields come first, and a few of them are mapped onto
                // fixed column names. A selected subset of the EDEXICON_COLUMNS members follows.
                case EConfigurationProfile.IDENTIV:
                    // * systemTable
                    // 1) Systémové
                    foreach (SystemField column in systemFields)
                    {
                        // Only the name is set before the switch; visibility and target are set
                        // per case.
                        ColumnConfiguration sysColumn = new ColumnConfiguration();
                        sysColumn.name = column.systemField.ToString();

                        // A system field not listed in this switch, such as REMOTE_CREATE_TIME,
                        // gets no visibility or target here. It keeps the ColumnConfiguration
                        // defaults but is still appended below.
                        switch (column.systemField)
                        {
                            // TEMPLATE's target is the generic column "FIELD_CHAR_1", so its
                            // target name differs from the field name.
                            case ESystemField.TEMPLATE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "FIELD_CHAR_1";
                                break;
                            // RECORD_LAST_PRINT is hidden but keeps a target column of the same
                            // name.
                            case ESystemField.RECORD_LAST_PRINT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "RECORD_LAST_PRINT";
                                break;
                            // QR_RECORD_REMOVE is hidden and has an empty target in this profile.
                            // In both IBIX profiles it is mapped instead.
                            case ESystemField.QR_RECORD_REMOVE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "";
                                break;
                            // QR_COUNTER is hidden, and its target is the differently named
                            // "PRINT_COUNTER".
                            case ESystemField.QR_COUNTER:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "PRINT_COUNTER";
                                break;
                            // RECORD_ID is the only system field left visible in this profile, and
                            // it has no target column.
                            case ESystemField.RECORD_ID:
                                sysColumn.isVisible = true;
                                sysColumn.mapToColumn = "";
                                break;
                            // These ten fields all end up hidden with an empty target, the same
                            // state QR_RECORD_REMOVE gets above.
                            case ESystemField.NEW_WINDOW_WARNING:
                            case ESystemField.PHOTO_FILE:
                            case ESystemField.PHOTO_IDENT_NO:
                            case ESystemField.LATITUDE:
                            case ESystemField.LONGITUDE:
                            case ESystemField.SIGNATURE_FILE:
                            case ESystemField.REMOTE_IDENTITY_ID:
                            case ESystemField.IDENTITY_UUID:
                            case ESystemField.IS_REMOTE:
                            case ESystemField.DOCUMENT_NO_FORMAT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "";
                                break;
                        }


                        // Each system field is appended whether or not a case matched, so the
                        // number of system entries equals the number of fields GetSystemFields
                        // returned.
                        ConfigurationProfile.Add(sysColumn);
                    }


                    // * HW idop_dexicon
                    // 2) idop_dexicon
                    foreach (EDEXICON_COLUMNS column in Enum.GetValues(typeof(EDEXICON_COLUMNS)))
                    {
                        // Enum.GetValues yields members in ascending order of their underlying
                        // values. The entries therefore follow the enum's numeric order, not the
                        // grouping of the cases below. Across its five groups the switch names 45
                        // members; any other member reaches the empty default case and gets no
                        // entry at all.
                        switch (column)
                        {
                            case EDEXICON_COLUMNS.DEXICON_NO:
                                // Here each object is created inside its case, so members that
                                // fall to the default case allocate nothing. Neither a target nor
                                // the UI read-only flag is set for any entry of this pass.
                                ColumnConfiguration idop = new ColumnConfiguration();
                                idop.name = column.ToString();
                                idop.isVisible = true;
                                idop.isBlocked = true;

                                ConfigurationProfile.Add(idop);
                                break;
                            // These four are the only columns of this pass that are both visible
                            // and unblocked.
                            case EDEXICON_COLUMNS.PARAM_01:
                            case EDEXICON_COLUMNS.PARAM_02:
                            case EDEXICON_COLUMNS.PARAM_03:
                            case EDEXICON_COLUMNS.DATUM_POCATECNI:
                                ColumnConfiguration idop2 = new ColumnConfiguration();
                                idop2.name = column.ToString();
                                idop2.isVisible = true;
                                idop2.isBlocked = false;

                                ConfigurationProfile.Add(idop2);
                                break;
                            // The name columns are visible but blocked, the same flags DEXICON_NO
                            // gets; they sit in a separate case with an identical body.
                            case EDEXICON_COLUMNS.JMENO_PRIJMENI:
                            case EDEXICON_COLUMNS.JMENO_PRIJMENI_ZALOHA:
                            case EDEXICON_COLUMNS.RODNE_PRIJMENI_ZALOHA:
                                ColumnConfiguration idop3 = new ColumnConfiguration();
                                idop3.name = column.ToString();
                                idop3.isVisible = true;
                                idop3.isBlocked = true;

                                ConfigurationProfile.Add(idop3);
                                break;
                            // Hidden but unblocked: unlike the large group below, these three are
                            // not shown yet keep the blocked flag off.
                            case EDEXICON_COLUMNS.RIDICI_OPRAVNENI:
                            case EDEXICON_COLUMNS.DIC:
                            case EDEXICON_COLUMNS.IC:
                                ColumnConfiguration idop4 = new ColumnConfiguration();
                                idop4.name = column.ToString();
                                idop4.isVisible = false;
                                idop4.isBlocked = false;

                                ConfigurationProfile.Add(idop4);
                                break;
                            // The largest group is hidden and blocked. Moving a member to another
                            // case changes only its two flags, while removing it from every case
                            // drops it from the result.
                            case EDEXICON_COLUMNS.POVOLENI_POBYTU:
                            case EDEXICON_COLUMNS.PARAM_29:
                            case EDEXICON_COLUMNS.PARAM_30:
                            case EDEXICON_COLUMNS.CISLO_DOKLADU:
                            case EDEXICON_COLUMNS.RODNE_CISLO:
                            case EDEXICON_COLUMNS.MISTO_NAROZENI:
                            case EDEXICON_COLUMNS.STAT_NAROZENI_KOD:
                            case EDEXICON_COLUMNS.ADRESA_ULICE_CP:
                            case EDEXICON_COLUMNS.ADRESA_CO_PSC_KRAJ:
                            case EDEXICON_COLUMNS.STAT_KOD:
                            case EDEXICON_COLUMNS.STAT:
                            case EDEXICON_COLUMNS.STATNI_OBCANSTVI:
                            case EDEXICON_COLUMNS.POHLAVI:
                            case EDEXICON_COLUMNS.PLATNOST_DATUM:
                            case EDEXICON_COLUMNS.DATUM_POR_BLOKACE:
                            case EDEXICON_COLUMNS.DATUM_NAROZENI:
                            case EDEXICON_COLUMNS.DATUM_POSLEDNI_METODA:
                            case EDEXICON_COLUMNS.PARAM_18:
                            case EDEXICON_COLUMNS.PARAM_19:
                            case EDEXICON_COLUMNS.PARAM_20:
                            case EDEXICON_COLUMNS.JEDNOTKA_CELY_NAZEV:
                            case EDEXICON_COLUMNS.PARAM_22:
                            case EDEXICON_COLUMNS.PARAM_23:
                            case EDEXICON_COLUMNS.PARAM_26:
                            case EDEXICON_COLUMNS.PARAM_35:
                            case EDEXICON_COLUMNS.PARAM_36:
                            case EDEXICON_COLUMNS.DATUM_PLATNOSTI_POVOLENI_POBYTU:
                            case EDEXICON_COLUMNS.PARAM_38:
                            case EDEXICON_COLUMNS.PARAM_39:
                            case EDEXICON_COLUMNS.ZACISLI_TITUL_RODNE_PRIJMENI:
                            case EDEXICON_COLUMNS.PARAM_41:
                            case EDEXICON_COLUMNS.PARAM_42:
                            case EDEXICON_COLUMNS.PARAM_43:
                            case EDEXICON_COLUMNS.PARAM_44:
                                ColumnConfiguration idop5 = new ColumnConfiguration();
                                idop5.name = column.ToString();
                                idop5.isVisible = false;
                                idop5.isBlocked = true;

                                ConfigurationProfile.Add(idop5);
                                break;
                            default:
                                break;
                        }
                    }
                    break;


                // In this profile, system fields come first, each mapped onto an IBIX_COLUMNS
                // member by name. The IBIX_COLUMNS set itself follows, split into four flag
                // groups.
                case EConfigurationProfile.IBIX:
                    // * systemTable
                    // 1) Systémové
                    foreach (SystemField column in systemFields)
                    {
                        ColumnConfiguration sysColumn = new ColumnConfiguration();
                        sysColumn.name = column.systemField.ToString();
                        // Every listed field is hidden. Each target is produced with IBIX_COLUMNS
                        // member ToString(), so the target string equals the name of the matching
                        // entry added in the second pass. Renaming an IBIX_COLUMNS member changes
                        // both sides together.
                        switch (column.systemField)
                        {
                            // TEMPLATE maps to the view column named "TEMPLATE" rather than to the
                            // generic character column used in the other profile.
                            case ESystemField.TEMPLATE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.TEMPLATE.ToString();
                                break;
                            case ESystemField.RECORD_LAST_PRINT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.RECORD_LAST_PRINT.ToString();
                                break;
                            case ESystemField.QR_RECORD_REMOVE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.QR_RECORD_REMOVE.ToString();
                                break;
                            case ESystemField.QR_COUNTER:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.QR_COUNTER.ToString();
                                break;
                            // Unlike in the profile above, RECORD_ID is hidden among the system
                            // entries here; its view counterpart in the second pass is the visible
                            // one.
                            case ESystemField.RECORD_ID:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.RECORD_ID.ToString();
                                break;
                            // REMOTE_CREATE_TIME gets a target in the IBIX profiles; the profile
                            // above does not list it at all.
                            case ESystemField.REMOTE_CREATE_TIME:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.REMOTE_CREATE_TIME.ToString();
                                break;
                            case ESystemField.PHOTO_FILE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.PHOTO_FILE.ToString();
                                break;
                            case ESystemField.PHOTO_IDENT_NO:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.PHOTO_IDENT_NO.ToString();
                                break;
                            case ESystemField.LATITUDE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.LATITUDE.ToString();
                                break;
                            case ESystemField.LONGITUDE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.LONGITUDE.ToString();
                                break;
                            case ESystemField.SIGNATURE_FILE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.SIGNATURE_FILE.ToString();
                                break;
                            // These five fields are hidden with an empty target, the same state
                            // they get in the profile above.
                            case ESystemField.NEW_WINDOW_WARNING:
                            case ESystemField.REMOTE_IDENTITY_ID:
                            case ESystemField.IDENTITY_UUID:
                            case ESystemField.IS_REMOTE:
                            case ESystemField.DOCUMENT_NO_FORMAT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "";
                                break;
                        }

                        // The entry is appended even when no case matched, so such a field carries
                        // only its name.
                        ConfigurationProfile.Add(sysColumn);
                    }


                    // * HW View
                    // 2) HW view
                    foreach (IBIX_COLUMNS column in Enum.GetValues(typeof(IBIX_COLUMNS)))
                    {                      
                        // A fresh object is created for every enum member before the switch, but
                        // it is added only when a case matches. Members named in no case produce
                        // no entry.
                        ColumnConfiguration hv = new ColumnConfiguration();

                        // Every target named by the system pass above lands either in the
                        // read-only group or in the RECORD_ID case, and both leave the entry
                        // unblocked.
                        switch (column)
                        {
                            // 1.generic alert ident_no
                            case IBIX_COLUMNS.ALERT_ISSUE_NO:
                                // ALERT_ISSUE_NO is hidden, and it is the only column of this pass
                                // that is both blocked and marked read-only.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = true;
                                hv.UIReadonly = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 2.mandatory ident_no
                            case IBIX_COLUMNS.ALERT_MODE:
                            case IBIX_COLUMNS.ALERT_TYPE:
                            case IBIX_COLUMNS.DATE_LAST_UPDATE:
                            case IBIX_COLUMNS.IN_WORK:
                                // Alert mode, alert type, last-update date and the in-work flag
                                // are visible but blocked.
                                hv.name = column.ToString();
                                hv.isVisible = true;
                                hv.isBlocked = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // RECORD_ID is the only column of this pass that is visible and
                            // unblocked; the system RECORD_ID entry maps onto it.
                            case IBIX_COLUMNS.RECORD_ID:
                                hv.name = column.ToString();
                                hv.isVisible = true;
                                hv.isBlocked = false;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 3.readonly ident_no
                            case IBIX_COLUMNS.QR_RECORD_REMOVE:
                            case IBIX_COLUMNS.QR_COUNTER:
                            case IBIX_COLUMNS.REMOTE_CREATE_TIME:
                            case IBIX_COLUMNS.SPEAKER_NOTE:
                            case IBIX_COLUMNS.TEMPLATE:
                            case IBIX_COLUMNS.PHOTO_FILE:
                            case IBIX_COLUMNS.PHOTO_IDENT_NO:
                            case IBIX_COLUMNS.LATITUDE:
                            case IBIX_COLUMNS.LONGITUDE:
                            case IBIX_COLUMNS.SIGNATURE_FILE:
                            case IBIX_COLUMNS.RECORD_LAST_PRINT:
                                // These eleven columns are hidden, unblocked and marked read-only.
                                // Ten of them are targets of the system pass; SPEAKER_NOTE is the
                                // one no system field maps onto.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = false;
                                hv.UIReadonly = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 4.user alert ident_no
                            case IBIX_COLUMNS.ISSUE_NO:
                            case IBIX_COLUMNS.PRIORITY_ALERT:
                            case IBIX_COLUMNS.ISSUED_BY_SYSTEM:
                            case IBIX_COLUMNS.IDENT_TYPE:
                            case IBIX_COLUMNS.AGE_MIN:
                            case IBIX_COLUMNS.AGE_MAX:
                            case IBIX_COLUMNS.TRAVEL_NUMBER:
                            case IBIX_COLUMNS.CREATE_BY:
                            case IBIX_COLUMNS.SIREN_SIZE:
                            case IBIX_COLUMNS.SIREN_MELODY:
                            case IBIX_COLUMNS.SIREN_REPETITION:
                            case IBIX_COLUMNS.COMMUNITY:
                            case IBIX_COLUMNS.COUNTY:
                            case IBIX_COLUMNS.NATIONALITY:
                            case IBIX_COLUMNS.DOCUMENT_NO:
                            case IBIX_COLUMNS.PERSONAL_NO:
                            case IBIX_COLUMNS.FIRST_NAME:
                            case IBIX_COLUMNS.SECOND_NAME:
                            case IBIX_COLUMNS.LAST_NAME:
                            case IBIX_COLUMNS.DATE_OF_BIRTH:
                            case IBIX_COLUMNS.PLACE_OF_BIRTH:
                            case IBIX_COLUMNS.ADDRESS1:
                            case IBIX_COLUMNS.ADDRESS2:
                            case IBIX_COLUMNS.ADDRESS3:
                            case IBIX_COLUMNS.ADDRESS4:
                            case IBIX_COLUMNS.DDATE_OF_BIRTH:
                            case IBIX_COLUMNS.DINTO:
                            case IBIX_COLUMNS.DINTC:
                            case IBIX_COLUMNS.DINTV:
                            case IBIX_COLUMNS.DINTU:
                            case IBIX_COLUMNS.DISO_CODE:
                            case IBIX_COLUMNS.DSUSPENDED_PERSON:
                            case IBIX_COLUMNS.DSEVERE_HARM:
                            case IBIX_COLUMNS.DCURRENT_CITIZENSHIP:
                            case IBIX_COLUMNS.DVEHICLE_NO:
                            case IBIX_COLUMNS.DISSUE_AUTHORITY:
                            case IBIX_COLUMNS.DPATROL_GROUND:
                            case IBIX_COLUMNS.DRISK_PERSON:
                            case IBIX_COLUMNS.DOTHER:
                            case IBIX_COLUMNS.DSEARCH_PERSON:
                            case IBIX_COLUMNS.DTEMP:
                            case IBIX_COLUMNS.DTEMP_RELEASE:
                            case IBIX_COLUMNS.DPERSONAL_NO:
                            case IBIX_COLUMNS.DESCAPING:
                            case IBIX_COLUMNS.DESCAPER:
                            case IBIX_COLUMNS.DINDECENT_BEHAVIOUR:
                            case IBIX_COLUMNS.DABUSER:
                            case IBIX_COLUMNS.DVICTIM:
                            case IBIX_COLUMNS.DDOMESTIC:
                            case IBIX_COLUMNS.DMAJORITY:
                            case IBIX_COLUMNS.DJUVENILE:
                            case IBIX_COLUMNS.DSTOLEN:
                            case IBIX_COLUMNS.DDOCUMENT_NO:
                            case IBIX_COLUMNS.DIDENTITY:
                            case IBIX_COLUMNS.DISSUE_DATE:
                            case IBIX_COLUMNS.DDOCUMENT_TYPE:
                            case IBIX_COLUMNS.DCOUNTRY:
                            case IBIX_COLUMNS.DGENDER:
                            case IBIX_COLUMNS.DGENDER_TEXT:
                            case IBIX_COLUMNS.DFIRST_NAME:
                            case IBIX_COLUMNS.DSECOND_NAME:
                            case IBIX_COLUMNS.DLAST_NAME:
                            case IBIX_COLUMNS.DPLACE_OF_BIRTH:
                            case IBIX_COLUMNS.DTEXT_ADDRESS_ORIG:
                            case IBIX_COLUMNS.DSEARCH_VEHICLE:
                            case IBIX_COLUMNS.DSTOLEN_VEHICLE:
                            case IBIX_COLUMNS.DEXPIRED_DOCUMENT:
                            case IBIX_COLUMNS.DCHIP_AVAILABLE:
                            case IBIX_COLUMNS.DCHIP_USED:
                            case IBIX_COLUMNS.DROUTINE_CHECK:
                            case IBIX_COLUMNS.DMISSING_CHILD:
                            case IBIX_COLUMNS.DFELONY:
                            case IBIX_COLUMNS.DLAW_RESTRICION:
                            case IBIX_COLUMNS.DSTOLEN_ARMS_REGISTER:
                            case IBIX_COLUMNS.DALIASES:
                            case IBIX_COLUMNS.OENV_COND:
                            case IBIX_COLUMNS.OWORK_COND:
                            case IBIX_COLUMNS.OLIMITATIONS:
                            case IBIX_COLUMNS.OSPECIAL_ACTIONS:
                            case IBIX_COLUMNS.OSPEAKER_NOTE:
                            case IBIX_COLUMNS.OMOLD_DATE:
                            case IBIX_COLUMNS.OCREATE_BY:
                            case IBIX_COLUMNS.OSIREN_SIZE:
                            case IBIX_COLUMNS.OSIREN_MELODY:
                            case IBIX_COLUMNS.OSIREN_REPETITION:
                            case IBIX_COLUMNS.OID:
                            case IBIX_COLUMNS.OSIGNATURE:
                            case IBIX_COLUMNS.OPHOTO:
                            case IBIX_COLUMNS.OR1_SIREN_IMAGE_RGBABASE64:
                            case IBIX_COLUMNS.OR2_SIREN_IMAGE_RGBABASE64:
                            case IBIX_COLUMNS.OMUNICIPALITY:
                            case IBIX_COLUMNS.ODISTRICT:
                            case IBIX_COLUMNS.REGION:
                            case IBIX_COLUMNS.COUNTRY:
                            case IBIX_COLUMNS.OCZECH_PO:
                            case IBIX_COLUMNS.OCZECH_PO_DETAIL:
                            case IBIX_COLUMNS.OCZECH_POU:
                            case IBIX_COLUMNS.OCZECH_POU_DETAIL:
                            case IBIX_COLUMNS.OCZECH_ORP:
                            case IBIX_COLUMNS.OCZECH_COMPETENT_BODY:
                            case IBIX_COLUMNS.OCZECH_REGCOUNTY:
                            case IBIX_COLUMNS.OCZECH_REGCOUNTY_DETAIL:
                            case IBIX_COLUMNS.OCZECH_ADMCOUNTY:
                            case IBIX_COLUMNS.OCZECH_ADMCOUNTY_DETAIL:
                            case IBIX_COLUMNS.OCZECH_PSTN:
                            case IBIX_COLUMNS.OCZECH_PSTN_DETAIL:
                            case IBIX_COLUMNS.OCZECH_POSTCODE:
                            case IBIX_COLUMNS.ROT_BODY:
                            case IBIX_COLUMNS.ROT_BODY_DETAIL:
                            case IBIX_COLUMNS.ROT_JIH:
                            case IBIX_COLUMNS.ROT_JIH_DETAIL:
                            case IBIX_COLUMNS.ROT_JIS:
                            case IBIX_COLUMNS.ROT_JIS_DETAIL:
                            case IBIX_COLUMNS.OSPOLECENSTVI_DE:
                            case IBIX_COLUMNS.OSPOLECENSTVI_DE_DETAIL:
                            case IBIX_COLUMNS.OINFORM_NETWORK_NB:
                            case IBIX_COLUMNS.OINFORM_NETWORK_NB_DETAIL:
                            case IBIX_COLUMNS.OINFORMAL_ALERT_EVENT:
                            case IBIX_COLUMNS.OINFORMAL_ALERT_EVENT_DETAIL:
                            case IBIX_COLUMNS.OTHER_USER_ALERT:
                                // All remaining named columns, including names, birth data,
                                // document numbers and addresses, are hidden and blocked. No
                                // read-only flag is set, so the blocked flag is what separates
                                // this group from the read-only one.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = true;
                                ConfigurationProfile.Add(hv);
                                break;
                        }
                    }
                    break;


                // The system pass repeats the IBIX mapping exactly; the second pass differs only
                // in which columns are visible.
                case EConfigurationProfile.IBIX_EXTENDED:
                    // * systemTable
                    // 1) Systémové
                    foreach (SystemField column in systemFields)
                    {
                        ColumnConfiguration sysColumn = new ColumnConfiguration();
                        sysColumn.name = column.systemField.ToString();
                        // This switch matches the IBIX system switch case for case, so the two
                        // profiles stay aligned only if both are changed together.
                        switch (column.systemField)
                        {
                            case ESystemField.TEMPLATE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.TEMPLATE.ToString();
                                break;
                            case ESystemField.RECORD_LAST_PRINT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.RECORD_LAST_PRINT.ToString();
                                break;
                            case ESystemField.QR_RECORD_REMOVE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.QR_RECORD_REMOVE.ToString();
                                break;
                            case ESystemField.QR_COUNTER:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.QR_COUNTER.ToString();
                                break;
                            case ESystemField.RECORD_ID:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.RECORD_ID.ToString();
                                break;
                            case ESystemField.REMOTE_CREATE_TIME:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.REMOTE_CREATE_TIME.ToString();
                                break;
                            case ESystemField.PHOTO_FILE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.PHOTO_FILE.ToString();
                                break;
                            case ESystemField.PHOTO_IDENT_NO:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.PHOTO_IDENT_NO.ToString();
                                break;
                            case ESystemField.LATITUDE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.LATITUDE.ToString();
                                break;
                            case ESystemField.LONGITUDE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.LONGITUDE.ToString();
                                break;
                            case ESystemField.SIGNATURE_FILE:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = IBIX_COLUMNS.SIGNATURE_FILE.ToString();
                                break;
                            case ESystemField.NEW_WINDOW_WARNING:
                            case ESystemField.REMOTE_IDENTITY_ID:
                            case ESystemField.IDENTITY_UUID:
                            case ESystemField.IS_REMOTE:
                            case ESystemField.DOCUMENT_NO_FORMAT:
                                sysColumn.isVisible = false;
                                sysColumn.mapToColumn = "";
                                break;
                        }

                        // As in IBIX, the entry is appended even when no case matched.
                        ConfigurationProfile.Add(sysColumn);
                    }


                    // * HW View
                    // 2) HW view, osobní údaje zobrazeny
                    foreach (IBIX_COLUMNS column in Enum.GetValues(typeof(IBIX_COLUMNS)))
                    {
                        // As in IBIX, the object is discarded when no case matches, so unnamed
                        // members get no entry.
                        ColumnConfiguration hv = new ColumnConfiguration();

                        switch (column)
                        {
                            // 1.generic alert ident_no
                            case IBIX_COLUMNS.ALERT_ISSUE_NO:
                                // ALERT_ISSUE_NO keeps the same hidden, blocked and read-only
                                // flags as in IBIX.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = true;
                                hv.UIReadonly = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 2.mandatory and personal ident_no
                            case IBIX_COLUMNS.ALERT_MODE:
                            case IBIX_COLUMNS.ALERT_TYPE:
                            case IBIX_COLUMNS.DATE_LAST_UPDATE:
                            case IBIX_COLUMNS.IN_WORK:
                            case IBIX_COLUMNS.DOCUMENT_NO:
                            case IBIX_COLUMNS.PERSONAL_NO:
                            case IBIX_COLUMNS.FIRST_NAME:
                            case IBIX_COLUMNS.SECOND_NAME:
                            case IBIX_COLUMNS.LAST_NAME:
                            case IBIX_COLUMNS.DATE_OF_BIRTH:
                            case IBIX_COLUMNS.PLACE_OF_BIRTH:
                            case IBIX_COLUMNS.ADDRESS1:
                            case IBIX_COLUMNS.ADDRESS2:
                            case IBIX_COLUMNS.ADDRESS3:
                            case IBIX_COLUMNS.DDATE_OF_BIRTH:
                            case IBIX_COLUMNS.DPERSONAL_NO:
                            case IBIX_COLUMNS.DDOCUMENT_NO:
                            case IBIX_COLUMNS.DIDENTITY:
                            case IBIX_COLUMNS.DISSUE_DATE:
                            case IBIX_COLUMNS.DDOCUMENT_TYPE:
                            case IBIX_COLUMNS.DCOUNTRY:
                            case IBIX_COLUMNS.DGENDER:
                            case IBIX_COLUMNS.DGENDER_TEXT:
                            case IBIX_COLUMNS.DFIRST_NAME:
                            case IBIX_COLUMNS.DSECOND_NAME:
                            case IBIX_COLUMNS.DLAST_NAME:
                            case IBIX_COLUMNS.DALIASES:
                                // Besides the four alert columns, this group holds the personal
                                // data columns that IBIX keeps hidden. They include the document
                                // and personal numbers, the first, second and last names, birth
                                // date and place, ADDRESS1 to ADDRESS3, the matching D-prefixed
                                // identity columns and DALIASES. All of them are visible but still
                                // blocked.
                                hv.name = column.ToString();
                                hv.isVisible = true;
                                hv.isBlocked = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // RECORD_ID stays the single visible, unblocked column of this pass,
                            // as in IBIX.
                            case IBIX_COLUMNS.RECORD_ID:
                                hv.name = column.ToString();
                                hv.isVisible = true;
                                hv.isBlocked = false;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 3.readonly ident_no
                            case IBIX_COLUMNS.QR_RECORD_REMOVE:
                            case IBIX_COLUMNS.QR_COUNTER:
                            case IBIX_COLUMNS.REMOTE_CREATE_TIME:
                            case IBIX_COLUMNS.SPEAKER_NOTE:
                            case IBIX_COLUMNS.TEMPLATE:
                            case IBIX_COLUMNS.PHOTO_FILE:
                            case IBIX_COLUMNS.PHOTO_IDENT_NO:
                            case IBIX_COLUMNS.LATITUDE:
                            case IBIX_COLUMNS.LONGITUDE:
                            case IBIX_COLUMNS.SIGNATURE_FILE:
                            case IBIX_COLUMNS.RECORD_LAST_PRINT:
                                // This read-only group is identical to the IBIX one, so the system
                                // targets resolve to the same unblocked entries.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = false;
                                hv.UIReadonly = true;
                                ConfigurationProfile.Add(hv);
                                break;
                            // 4.user alert ident_no
                            case IBIX_COLUMNS.ISSUE_NO:
                            case IBIX_COLUMNS.PRIORITY_ALERT:
                            case IBIX_COLUMNS.ISSUED_BY_SYSTEM:
                            case IBIX_COLUMNS.IDENT_TYPE:
                            case IBIX_COLUMNS.AGE_MIN:
                            case IBIX_COLUMNS.AGE_MAX:
                            case IBIX_COLUMNS.TRAVEL_NUMBER:
                            case IBIX_COLUMNS.CREATE_BY:
                            case IBIX_COLUMNS.SIREN_SIZE:
                            case IBIX_COLUMNS.SIREN_MELODY:
                            case IBIX_COLUMNS.SIREN_REPETITION:
                            case IBIX_COLUMNS.COMMUNITY:
                            case IBIX_COLUMNS.COUNTY:
                            case IBIX_COLUMNS.NATIONALITY:
                            case IBIX_COLUMNS.ADDRESS4:
                            case IBIX_COLUMNS.DINTO:
                            case IBIX_COLUMNS.DINTC:
                            case IBIX_COLUMNS.DINTV:
                            case IBIX_COLUMNS.DINTU:
                            case IBIX_COLUMNS.DISO_CODE:
                            case IBIX_COLUMNS.DSUSPENDED_PERSON:
                            case IBIX_COLUMNS.DSEVERE_HARM:
                            case IBIX_COLUMNS.DCURRENT_CITIZENSHIP:
                            case IBIX_COLUMNS.DVEHICLE_NO:
                            case IBIX_COLUMNS.DISSUE_AUTHORITY:
                            case IBIX_COLUMNS.DPATROL_GROUND:
                            case IBIX_COLUMNS.DRISK_PERSON:
                            case IBIX_COLUMNS.DOTHER:
                            case IBIX_COLUMNS.DSEARCH_PERSON:
                            case IBIX_COLUMNS.DTEMP:
                            case IBIX_COLUMNS.DTEMP_RELEASE:
                            case IBIX_COLUMNS.DESCAPING:
                            case IBIX_COLUMNS.DESCAPER:
                            case IBIX_COLUMNS.DINDECENT_BEHAVIOUR:
                            case IBIX_COLUMNS.DABUSER:
                            case IBIX_COLUMNS.DVICTIM:
                            case IBIX_COLUMNS.DDOMESTIC:
                            case IBIX_COLUMNS.DMAJORITY:
                            case IBIX_COLUMNS.DJUVENILE:
                            case IBIX_COLUMNS.DSTOLEN:
                            case IBIX_COLUMNS.DPLACE_OF_BIRTH:
                            case IBIX_COLUMNS.DTEXT_ADDRESS_ORIG:
                            case IBIX_COLUMNS.DSEARCH_VEHICLE:
                            case IBIX_COLUMNS.DSTOLEN_VEHICLE:
                            case IBIX_COLUMNS.DEXPIRED_DOCUMENT:
                            case IBIX_COLUMNS.DCHIP_AVAILABLE:
                            case IBIX_COLUMNS.DCHIP_USED:
                            case IBIX_COLUMNS.DROUTINE_CHECK:
                            case IBIX_COLUMNS.DMISSING_CHILD:
                            case IBIX_COLUMNS.DFELONY:
                            case IBIX_COLUMNS.DLAW_RESTRICION:
                            case IBIX_COLUMNS.DSTOLEN_ARMS_REGISTER:
                            case IBIX_COLUMNS.OENV_COND:
                            case IBIX_COLUMNS.OWORK_COND:
                            case IBIX_COLUMNS.OLIMITATIONS:
                            case IBIX_COLUMNS.OSPECIAL_ACTIONS:
                            case IBIX_COLUMNS.OSPEAKER_NOTE:
                            case IBIX_COLUMNS.OMOLD_DATE:
                            case IBIX_COLUMNS.OCREATE_BY:
                            case IBIX_COLUMNS.OSIREN_SIZE:
                            case IBIX_COLUMNS.OSIREN_MELODY:
                            case IBIX_COLUMNS.OSIREN_REPETITION:
                            case IBIX_COLUMNS.OID:
                            case IBIX_COLUMNS.OSIGNATURE:
                            case IBIX_COLUMNS.OPHOTO:
                            case IBIX_COLUMNS.OR1_SIREN_IMAGE_RGBABASE64:
                            case IBIX_COLUMNS.OR2_SIREN_IMAGE_RGBABASE64:
                            case IBIX_COLUMNS.OMUNICIPALITY:
                            case IBIX_COLUMNS.ODISTRICT:
                            case IBIX_COLUMNS.REGION:
                            case IBIX_COLUMNS.COUNTRY:
                            case IBIX_COLUMNS.OCZECH_PO:
                            case IBIX_COLUMNS.OCZECH_PO_DETAIL:
                            case IBIX_COLUMNS.OCZECH_POU:
                            case IBIX_COLUMNS.OCZECH_POU_DETAIL:
                            case IBIX_COLUMNS.OCZECH_ORP:
                            case IBIX_COLUMNS.OCZECH_COMPETENT_BODY:
                            case IBIX_COLUMNS.OCZECH_REGCOUNTY:
                            case IBIX_COLUMNS.OCZECH_REGCOUNTY_DETAIL:
                            case IBIX_COLUMNS.OCZECH_ADMCOUNTY:
                            case IBIX_COLUMNS.OCZECH_ADMCOUNTY_DETAIL:
                            case IBIX_COLUMNS.OCZECH_PSTN:
                            case IBIX_COLUMNS.OCZECH_PSTN_DETAIL:
                            case IBIX_COLUMNS.OCZECH_POSTCODE:
                            case IBIX_COLUMNS.ROT_BODY:
                            case IBIX_COLUMNS.ROT_BODY_DETAIL:
                            case IBIX_COLUMNS.ROT_JIH:
                            case IBIX_COLUMNS.ROT_JIH_DETAIL:
                            case IBIX_COLUMNS.ROT_JIS:
                            case IBIX_COLUMNS.ROT_JIS_DETAIL:
                            case IBIX_COLUMNS.OSPOLECENSTVI_DE:
                            case IBIX_COLUMNS.OSPOLECENSTVI_DE_DETAIL:
                            case IBIX_COLUMNS.OINFORM_NETWORK_NB:
                            case IBIX_COLUMNS.OINFORM_NETWORK_NB_DETAIL:
                            case IBIX_COLUMNS.OINFORMAL_ALERT_EVENT:
                            case IBIX_COLUMNS.OINFORMAL_ALERT_EVENT_DETAIL:
                            case IBIX_COLUMNS.OTHER_USER_ALERT:
                                // ADDRESS4 and DPLACE_OF_BIRTH stay in this hidden, blocked group,
                                // although the neighbouring address and birth columns moved to the
                                // visible group.
                                hv.name = column.ToString();
                                hv.isVisible = false;
                                hv.isBlocked = true;
                                ConfigurationProfile.Add(hv);
                                break;
                        }
                    }
                    break;
            }

            // The list is returned in pass order. In the IBIX profiles, a system entry and a view
            // entry can share one name, such as "TEMPLATE", because nothing here removes
            // duplicates.
            return ConfigurationProfile;
        }
    }
}
