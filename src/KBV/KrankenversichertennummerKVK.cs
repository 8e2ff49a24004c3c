using System;
using System.Linq;

using ACL.Data;

namespace BRARETIA.KBV
{
    /// <summary>
    /// Klasse für die Krankenversichertennummer der KVK.
    /// </summary>
    public class KrankenversichertennummerKVK
    {
        /// <summary>
        /// Krankenversichertennummer KVK.
        /// </summary>
        public readonly string Nummer;

        /// <inheritdoc/>
        public override string ToString()
        {
            // Returns the normalized number, so this can be null when the constructor got null.
            return Nummer;
        }

        /// <summary>
        /// Erstelle Objekt.
        /// </summary>
        /// <param name="nummer">Krankenversichertennummer KVK.</param>
        public KrankenversichertennummerKVK(string nummer)
        {
            // Trimmed and upper-cased here. The static Validate receives its input unchanged.
            Nummer = nummer?.Trim()?.ToUpperInvariant();
        }

        /// <summary>
        /// Prüft, ob die Krankenversichertennummer KVK gültig ist.
        /// </summary>
        public bool Gueltig
        {
            get
            {
                return IstGueltig(Nummer);
            }
        }

        /// <summary>
        /// Prüft, ob die Nummer eine gültige Krankenversichertennummer KVK ist.
        /// </summary>
        /// <param name="kvnrKVK">Krankenversichertennummer KVK.</param>
        /// <returns>true, wenn gültig, ansonsten ist die Krankenversichertennummer nicht gültig.</returns>
        public static bool IstGueltig(string kvnrKVK)
        {
            IValidation validation = new Validation();
            IstGueltig(kvnrKVK, validation);
            return validation.Ok;
        }

        /// <summary>
        /// Validiert und liefert Ergebnis in die übergebene Validation.
        /// </summary>
        /// <param name="kvnrKVK">Krankenversichertennummer KVK.</param>
        /// <param name="validation">Validation.</param>
        public static void IstGueltig(string kvnrKVK, IValidation validation)
        {
            KrankenversichertennummerKVK.Validate(validation, kvnrKVK, kvnrKVK, null, null);
        }

        /// <summary>
        /// Validiert und liefert Resultat in die übergebene Validation.
        /// </summary>
        /// <param name="validation">Validation.</param>
        /// <param name="kvnrKVK">Krankenversichertennummer KVK.</param>
        /// <param name="validateObject">Element, das zur Information beigefügt wird.</param>
        /// <param name="validatePreText">Meldung die der eigentlichen Fehlermeldung vorangestellt wird.</param>
        /// <param name="validateTag">Element, das zur Information beigefügt wird.</param>
        public static void Validate(IValidation validation, string kvnrKVK, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(kvnrKVK))
            {
                validation?.Fail(validateObject, validatePreText + "Versichertennummer KVK ist leer.", validateTag);
                return;
            }

            if (kvnrKVK.Length < 6 || kvnrKVK.Length > 12)
            {
                validation?.Fail(validateObject, validatePreText + "Versichertennummer KVK muss mindestens aus 6 und höchstens aus 12 Ziffern bestehen.", validateTag);
                return;
            }

            // char.IsNumber accepts every Unicode number character, not only ASCII 0..9.
            if (!kvnrKVK.All(char.IsNumber))
            {
                validation?.Fail(validateObject, validatePreText + "Versichertennummer KVK darf nur Ziffern enthalten.", validateTag);
                return;
            }
        }
    }
}
