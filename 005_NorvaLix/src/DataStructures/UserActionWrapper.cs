/*
 * Turns a UserAction value into a label for display, in German or English depending on the
 * ApplicationLanguage setting. GetDisplayValue first reduces the setting string to one of two LANG
 * values. It then picks the label through an outer switch on the action and, inside each action, a
 * switch on that language. Actions with no case of their own fall back to the enum member's text.
 * The settings are read on every call, so each label follows whatever value the setting holds at
 * that moment; there is no cached state and no required call order.
 */
using NorvaLix.Properties;
using NorvaLix.src.Language;

namespace NorvaLix.src.DataStructures
{
    /// <summary>
    /// Stateless static holder with no fields, so GetDisplayValue can be called from anywhere at
    /// any time.
    /// </summary>
    public static class UserActionWrapper
    {
        /// <summary>
        /// Works in two passes: the language pass settles languageTmp, then the action pass assigns
        /// actionReturn. For example, setting "FR" with action DELETE gives languageTmp EN and
        /// returns "Delete". Setting "IT" with the same action matches no language case, keeps DE
        /// and returns "Löschen".
        /// </summary>
        public static string GetDisplayValue(UserAction action)
        {
            // In the shown code this empty default is never returned. languageTmp only ever holds
            // DE or EN, every nested switch covers both, and the default branch assigns ToString.
            string actionReturn = "";
            // DE is the fallback for any setting value the next switch does not list, including
            // null: a switch on a null string matches no case.
            LANG languageTmp = LANG.DE;

            // String cases compare case-sensitively. Lowercase "en" therefore does not match "EN",
            // stays on the DE fallback and produces German labels.
            switch (Properties.Settings.Default.ApplicationLanguage)
            {
                case "DE":
                    languageTmp = LANG.DE;
                    break;
                case "EN":
                    languageTmp = LANG.EN;
                    break;
                // Mapping a setting to a LANG value other than DE or EN would need a matching case
                // in every nested switch below. Otherwise those actions would return the empty
                // initial value.
                case "FR":
                    languageTmp = LANG.EN;
                    break;
                case "ES":
                    languageTmp = LANG.EN;
                    break;
            }

            // Each case sets actionReturn once and breaks. Cases are independent, so their order
            // here does not change the result.
            switch (action)
            {
                // Only DE and EN have labels in each of these nested switches; FR and ES use EN.
                case UserAction.UNKNOWN:
                    // UNKNOWN gets its own translated label instead of going through the default
                    // branch. The default branch would show the raw identifier.
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Unbekannt";
                            break;
                        case LANG.EN:
                            actionReturn = "Unknown";
                            break;
                    }
                    break;
                // LOGIN and LOGOUT use the same text in both languages. The per-language branches
                // still exist, so each action follows the same two-case pattern as the others.
                case UserAction.LOGIN:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Login";
                            break;
                        case LANG.EN:
                            actionReturn = "Login";
                            break;
                    }
                    break;
                case UserAction.LOGOUT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Logout";
                            break;
                        case LANG.EN:
                            actionReturn = "Logout";
                            break;
                    }
                    break;
                // These settings actions all build the German label as a noun plus "Einstellungen"
                // and the English label as a noun plus "settings". A new settings action needs
                // both strings to keep the two languages aligned.
                case UserAction.USER_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Benutzer Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "User settings";
                            break;
                    }
                    break;
                case UserAction.CARDTYPE_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Ausweistyp Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "Cardtype settings";
                            break;
                    }
                    break;
                case UserAction.DB_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Datenbank-Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "Database settings";
                            break;
                    }
                    break;
                case UserAction.HARDWARE_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Hardware-Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "Hardware settings";
                            break;
                    }
                    break;
                case UserAction.CODING_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Codier-Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "Coding settings";
                            break;
                    }
                    break;
                case UserAction.SYSTEM_SETTINGS:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "System-Einstellungen";
                            break;
                        case LANG.EN:
                            actionReturn = "System settings";
                            break;
                    }
                    break;
                // The card type actions spell out "Ausweistyp"/"cardtype" in the label. This
                // separates them from the generic CREATE, EDIT and DELETE further down, whose
                // labels carry no object.
                case UserAction.CREATE_CARDTYPE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Ausweistyp erstellen";
                            break;
                        case LANG.EN:
                            actionReturn = "Create cardtype";
                            break;
                    }
                    break;
                case UserAction.EDIT_CARDTYPE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Ausweistyp bearbeiten";
                            break;
                        case LANG.EN:
                            actionReturn = "Edit cardtype";
                            break;
                    }
                    break;
                case UserAction.DELETE_CARDTYPE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Ausweistyp löschen";
                            break;
                        case LANG.EN:
                            actionReturn = "Delete cardtype";
                            break;
                    }
                    break;
                // Generic CREATE and EDIT have bare verbs as labels. CREATE_VIA_SERVICE and
                // UPDATE_VIA_SERVICE near the end reuse these words with a service suffix.
                case UserAction.CREATE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Erstellen";
                            break;
                        case LANG.EN:
                            actionReturn = "Create";
                            break;
                    }
                    break;
                case UserAction.EDIT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Bearbeiten";
                            break;
                        case LANG.EN:
                            actionReturn = "Edit";
                            break;
                    }
                    break;
                case UserAction.CHANGE_CARDTYPE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Ausweistyp ändern";
                            break;
                        case LANG.EN:
                            actionReturn = "Cardtype changed";
                            break;
                    }
                    break;
                // Generic DELETE returns "Löschen" or "Delete". This is the label in the example
                // traced on the method.
                case UserAction.DELETE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Löschen";
                            break;
                        case LANG.EN:
                            actionReturn = "Delete";
                            break;
                    }
                    break;
                // PRINT and CODE are the manual counterparts of AUTONUM_PRINT and AUTONUM_CODE,
                // which add an "Auto-Num"/"Auto-num" prefix to the same verbs.
                case UserAction.PRINT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Drucken";
                            break;
                        case LANG.EN:
                            actionReturn = "Print";
                            break;
                    }
                    break;
                case UserAction.CODE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Codieren";
                            break;
                        case LANG.EN:
                            actionReturn = "Code";
                            break;
                    }
                    break;

                // The user management labels combine "Benutzer"/"User" with the operation. This
                // keeps them apart from the generic CREATE and EDIT labels when both show up in
                // one list.
                case UserAction.USER_CREATE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Benutzer erstellen";
                            break;
                        case LANG.EN:
                            actionReturn = "Create User";
                            break;
                    }
                    break;
                case UserAction.USER_UPDATE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Benutzer ändern";
                            break;
                        case LANG.EN:
                            actionReturn = "Update User";
                            break;
                    }
                    break;
                case UserAction.USER_DELETE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Benutzer löschen";
                            break;
                        case LANG.EN:
                            actionReturn = "Delete User";
                            break;
                    }
                    break;

                // The failure variants keep an uppercase "FAIL" suffix in both languages. Only
                // that suffix tells them apart from the AUTONUM_PRINT and AUTONUM_CODE labels
                // further down.
                case UserAction.AUTONUM_PRINT_FAIL:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Auto-Num Druck FAIL";
                            break;
                        case LANG.EN:
                            actionReturn = "Auto-num Print FAIL";
                            break;
                    }
                    break;
                case UserAction.AUTONUM_CODE_FAIL:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Auto-Num Codieren FAIL";
                            break;
                        case LANG.EN:
                            actionReturn = "Auto-num Code FAIL";
                            break;
                    }
                    break;

                // ONLINE_PICTURE and ONLINE_PICTURE_EXTRA share the base label
                // "Bildanforderung"/"Image Request". The EXTRA variant only adds a bracketed
                // qualifier, which differs in wording between the languages ("Zuschnitt" versus
                // "extended").
                case UserAction.ONLINE_PICTURE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Bildanforderung";
                            break;
                        case LANG.EN:
                            actionReturn = "Image Request";
                            break;
                    }
                    break;
                case UserAction.ONLINE_PICTURE_EXTRA:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Bildanforderung (Zuschnitt)";
                            break;
                        case LANG.EN:
                            actionReturn = "Image Request (extended)";
                            break;
                    }
                    break;


                // The success labels for auto-numbering are the FAIL labels above without the
                // suffix. Changing one pair's wording without the other would make them no longer
                // read as variants of one action.
                case UserAction.AUTONUM_PRINT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Auto-Num Druck";
                            break;
                        case LANG.EN:
                            actionReturn = "Auto-num Print";
                            break;
                    }
                    break;
                case UserAction.AUTONUM_CODE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Auto-Num Codieren";
                            break;
                        case LANG.EN:
                            actionReturn = "Auto-num Code";
                            break;
                    }
                    break;
                // EXT_IMG_INSERT has no shared base with ONLINE_PICTURE. Its label states "online"
                // separately in both languages.
                case UserAction.EXT_IMG_INSERT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Bild (online) eingefügt";
                            break;
                        case LANG.EN:
                            actionReturn = "Insert requested image (online)";
                            break;
                    }
                    break;
                // PRINT_REPORT is a separate action from PRINT. The two labels share only the
                // verb.
                case UserAction.PRINT_REPORT:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Quittung drucken";
                            break;
                        case LANG.EN:
                            actionReturn = "Print Report";
                            break;
                    }
                    break;
                // The two wallet actions are separate enum cases with their own labels. Both start
                // with "Wallet", so they sort together in an alphabetic list.
                case UserAction.WALLET_SENDORUPDATE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Wallet senden";
                            break;
                        case LANG.EN:
                            actionReturn = "Wallet sent";
                            break;
                    }
                    break;
                case UserAction.WALLET_DELETE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Wallet löschen";
                            break;
                        case LANG.EN:
                            actionReturn = "Wallet deleted";
                            break;
                    }
                    break;
                // The service variants append "(Dienst)"/"(Service)" to the generic CREATE and
                // EDIT labels. They are separate enum cases, so they stay distinguishable from the
                // manual actions.
                case UserAction.CREATE_VIA_SERVICE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Erstellen (Dienst)";
                            break;
                        case LANG.EN:
                            actionReturn = "Create (Service)";
                            break;
                    }
                    break;
                case UserAction.UPDATE_VIA_SERVICE:
                    switch (languageTmp)
                    {
                        case LANG.DE:
                            actionReturn = "Bearbeiten (Dienst)";
                            break;
                        case LANG.EN:
                            actionReturn = "Edit (Service)";
                            break;
                    }
                    break;
                // Catches any UserAction without a case above. A defined member returns its
                // identifier, so a new enum member without a label shows its raw name instead of
                // failing. An undefined cast value such as (UserAction)999 returns "999" for a
                // plain enum.
                default:
                    actionReturn = action.ToString();
                    break;
            }

            // Single exit point: every branch above only assigns actionReturn, so the method has
            // no early returns.
            return actionReturn;
        }
    }
}
