/*
 * Looks up one settings-control text by command and language: a fixed table maps each Command to
 * an array with one string per language, and GetString picks the array entry at the language's
 * numeric enum value. No fallback language is used, so a missing text fails the call instead of
 * showing another language.
 */
using System;
using System.Collections.Generic;

namespace OnlineServicesLib
{
    /// <summary>
    /// Texts of the online service settings controls. Each entry holds one text per Lang, in the
    /// order of the Lang enum (DE, EN, ES, FR).
    /// </summary>
    public static class Locale
    {
        /// <summary>
        /// Every array holds exactly four texts. A new Lang value needs a fifth text in every
        /// array, and a new Command needs its own entry here, or GetString throws for it.
        /// </summary>
        private static readonly Dictionary<Command, String[]> texts = new Dictionary<Command, String[]>()
        {
            { Command.ERR_Saving, new[] { "Fehler beim Speichern", "Error while saving", "Error al guardar", "Erreur lors de l'enregistrement" } },
            { Command.ExtImg, new[] { "Online-Bild", "Online picture", "Imagen online", "Image en ligne" } },
            { Command.Options, new[] { "Optionen", "Options", "Opciones", "Options" } },
            { Command.Mail, new[] { "Mail", "Mail", "Correo", "E-mail" } },
            { Command.FeatureActive, new[] { "Feature aktiv", "Feature active", "Función activa", "Fonction active" } },
            { Command.Valid, new[] { "Link gültig (in Tagen):", "Link valid (in days):", "Enlace válido (en días):", "Lien valide (en jours) :" } },
            { Command.FieldMail, new[] { "Feld Mailadresse:", "Mail address field:", "Campo de correo:", "Champ adresse e-mail :" } },
            { Command.TestMail, new[] { "Test-Mailadresse:", "Test mail address:", "Correo de prueba:", "Adresse e-mail de test :" } },
            { Command.SendTestMail, new[] { "Test Mail senden", "Send test mail", "Enviar correo de prueba", "Envoyer un e-mail de test" } },
            { Command.MailFrom, new[] { "Absender:", "Sender:", "Remitente:", "Expéditeur :" } },
            { Command.MailSubject, new[] { "Betreff:", "Subject:", "Asunto:", "Objet :" } },
            { Command.MailBody, new[] { "Inhalt:", "Content:", "Contenido:", "Contenu :" } },
            { Command.DoubleClickPlaceholder, new[] { "Doppelklick fügt Platzhalter ein", "Double-click inserts a placeholder", "Doble clic inserta un marcador", "Double-cliquer insère un champ" } },
            { Command.AddrMissing, new[] { "Bitte eine Test-Mailadresse eingeben.", "Please enter a test mail address.", "Introduzca un correo de prueba.", "Veuillez saisir une adresse e-mail de test." } },
            { Command.TestMailSent, new[] { "Test-Mail wurde gesendet.", "Test mail has been sent.", "Se ha enviado el correo de prueba.", "L'e-mail de test a été envoyé." } },
            { Command.walletHeader, new[] { "Überschrift:", "Heading:", "Encabezado:", "En-tête :" } },
            { Command.validInYears, new[] { "Gültig (Default, in Jahren)", "Valid (default, in years)", "Válido (por defecto, en años)", "Valide (par défaut, en années)" } },
        };

        /// <summary>
        /// The table is only read, so calls need no set-up and may come in any order.
        /// </summary>
        public static String GetString(Command command, Lang lang)
        {
            // Two lookups: the dictionary throws KeyNotFoundException for a Command with no entry,
            // and the array throws IndexOutOfRangeException when (int)lang is outside 0 to 3. With
            // Lang values 0 to 3 in the listed order, Command.Mail with the value 2 gives
            // "Correo".
            return texts[command][(int)lang];
        }
    }
}
