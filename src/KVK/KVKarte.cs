/*
 * Holds the data read from one health insurance card as plain string properties, plus a gender
 * number and a read time, and derives a few values from them. WOP and VersichertenstatusStatus
 * read fixed positions of stored strings. DisplayInfo builds a one-line label. Equals and
 * GetHashCode compare cards by fifteen string fields, so equal cards behave as the same key in
 * hash-based collections.
 */
using System;
using System.Text;

namespace BRARETIA.KVK
{
    /// <summary>
    /// Every property is a separate auto-property except WOP, which has no storage of its own and
    /// reads and writes Vertragskassennummer; no property checks its value on assignment.
    /// </summary>
    public class KVKarte
    {
        /// <summary>
        ///  < Name of the health insurance company.-->
        /// </summary>
        public string Krankenkassenbezeichnung { get; set; }

        /// <summary>
        ///  < The health insurance identifier.-->
        /// </summary>
        public string Krankenkassennummer { get; set; }

        /// <summary>
        ///  < Number of the contracted health insurance associated with the health insurance.-->
        /// </summary>
        public string Vertragskassennummer { get; set; }

        /// <summary>
        /// WOP is a view onto Vertragskassennummer, not a separate value: the number is held as
        /// "000" followed by the WOP digits, so changing either property changes the other.
        /// </summary>
        public string WOP 
        { 
            // Returns the two characters after the "000" prefix, so "00012345" gives "12". It
            // returns null when the number is null or does not start with "000". The prefix test
            // is ordinal, so the current culture does not affect it.
            get { return this.Vertragskassennummer != null && this.Vertragskassennummer.StartsWith("000", StringComparison.Ordinal) ? Vertragskassennummer.Substring(3, 2) : null; }
            // Null or empty clears Vertragskassennummer completely. Any other value replaces the
            // whole number with "000" plus the value, so "12" becomes "00012", which the getter
            // reads back as "12".
            set { this.Vertragskassennummer = string.IsNullOrEmpty(value) ? null : "000" + value;  }
        }

        /// <summary>
        ///  < title.-->
        /// </summary>
        public string Titel { get; set; }

        /// <summary>
        ///  < First name.-->
        /// </summary>
        public string Vorname { get; set; }

        /// <summary>
        ///  < surname.-->
        /// </summary>
        public string Nachname { get; set; }

        /// <summary>
        ///  < namePrefix.-->
        /// </summary>
        public string Namenszusatz { get; set; }

        /// <summary>
        ///  < dateOfBirth.-->
        /// </summary>
        public string Geburtsdatum { get; set; }

        /// <summary>
        ///  < Street.-->
        /// </summary>
        public string Strasse { get; set; }

        /// <summary>
        ///  < Postcode.-->
        /// </summary>
        public string Postleitzahl { get; set; }

        /// <summary>
        ///  < City.-->
        /// </summary>
        public string Ort { get; set; }

        /// <summary>
        ///  < countryCode.-->
        /// </summary>
        public string Landescode { get; set; }

        /// <summary>
        ///  < insuredPersonNumber.-->
        /// </summary>
        public string Versichertennummer { get; set; }

        /// <summary>
        ///  < insuredPersonStatus.-->
        /// </summary>
        public string Versichertenstatus { get; set; }

        /// <summary>
        ///  < Status of the insured person, taken from the first character of the status.-->
        /// </summary>
        public string VersichertenstatusStatus
        {
            get 
            { 
                // This check runs before Substring(0, 1), which would throw on an empty string.
                if (string.IsNullOrEmpty(this.Versichertenstatus))
                    return null;

                // Only the first character decides the result: "3000" gives familienversichert, a
                // leading 1 gives selbstversichert and a leading 5 gives Rentner. Any other
                // leading character gives null.
                switch (this.Versichertenstatus.Substring(0, 1))
                {
                    case "1":
                        return "selbstversichert";
                    case "3":
                        return "familienversichert";
                    case "5":
                        return "Rentner";
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        ///  < Gender.-->   
        /// </summary>
        public int Geschlecht { get; set; }

        /// <summary>
        ///  < expirationDateStatus.-->
        /// </summary>
        public string Gueltigkeitende { get; set; }

        /// <summary>
        ///  < Time the card was read.-->
        /// </summary>
        public DateTime Einlesetag { get; set; } = DateTime.Now;

        /// <summary>
        /// Builds a one-line label from the surname in upper case, the first name and the birth
        /// date, skipping each part that is null or empty. For example, Nachname "abc", Vorname
        /// "Def" and an empty Geburtsdatum give "ABC Def". ToUpperInvariant keeps the casing
        /// independent of the current culture. When all three parts are empty the result is an
        /// empty string, not null.
        /// </summary>
        public string DisplayInfo
        {
            get
            {
                StringBuilder info = new StringBuilder();
                if (!string.IsNullOrEmpty(this.Nachname))
                    info.Append(this.Nachname.ToUpperInvariant());

                if (!string.IsNullOrEmpty(this.Vorname))
                {
                    // A space is added only when text already comes before it, so a missing
                    // surname leaves no leading or doubled space.
                    if (info.Length > 0)
                        info.Append(" ");
                    info.Append(this.Vorname);
                }

                if (!string.IsNullOrEmpty(this.Geburtsdatum))
                {
                    if (info.Length > 0)
                        info.Append(" ");
                    info.Append(this.Geburtsdatum);
                }
                return info.ToString();
            }
        }
        /// <summary>
        /// Two cards are equal when all fifteen string fields match in an ordinal, case-sensitive
        /// comparison. Geschlecht and Einlesetag are not compared, so two reads of the same card at
        /// different times are equal. A null field matches only null, not an empty string.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is KVKarte card &&
                   string.Equals(card.Krankenkassenbezeichnung, this.Krankenkassenbezeichnung, StringComparison.Ordinal) &&
                   string.Equals(card.Krankenkassennummer, this.Krankenkassennummer, StringComparison.Ordinal) && 
                   string.Equals(card.Vertragskassennummer, this.Vertragskassennummer, StringComparison.Ordinal) && 
                   string.Equals(card.Titel, this.Titel, StringComparison.Ordinal) && 
                   string.Equals(card.Vorname, this.Vorname, StringComparison.Ordinal) && 
                   string.Equals(card.Nachname, this.Nachname, StringComparison.Ordinal) && 
                   string.Equals(card.Namenszusatz, this.Namenszusatz, StringComparison.Ordinal) && 
                   string.Equals(card.Geburtsdatum, this.Geburtsdatum, StringComparison.Ordinal) && 
                   string.Equals(card.Strasse, this.Strasse, StringComparison.Ordinal) && 
                   string.Equals(card.Postleitzahl, this.Postleitzahl, StringComparison.Ordinal) && 
                   string.Equals(card.Ort, this.Ort, StringComparison.Ordinal) && 
                   string.Equals(card.Landescode, this.Landescode, StringComparison.Ordinal) && 
                   string.Equals(card.Versichertennummer, this.Versichertennummer, StringComparison.Ordinal) && 
                   string.Equals(card.Versichertenstatus, this.Versichertenstatus, StringComparison.Ordinal) && 
                   string.Equals(card.Gueltigkeitende, this.Gueltigkeitende, StringComparison.Ordinal);
        }
        /// <summary>
        /// Uses the same fifteen fields that Equals compares, so equal cards always give equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            // Null and empty fields become string.Empty, so GetHashCode is never called on null.
            // As a result a null field and an empty field give the same hash, even though Equals
            // treats them as different.
            string Krankenkassenbezeichnung = string.IsNullOrEmpty(this.Krankenkassenbezeichnung) ? string.Empty : this.Krankenkassenbezeichnung;
            string Krankenkassennummer = string.IsNullOrEmpty(this.Krankenkassennummer) ? string.Empty : this.Krankenkassennummer;
            string Vertragskassennummer = string.IsNullOrEmpty(this.Vertragskassennummer) ? string.Empty : this.Vertragskassennummer;
            string Titel = string.IsNullOrEmpty(this.Titel) ? string.Empty : this.Titel;
            string Vorname = string.IsNullOrEmpty(this.Vorname) ? string.Empty : this.Vorname;
            string Nachname = string.IsNullOrEmpty(this.Nachname) ? string.Empty : this.Nachname;
            string Namenszusatz = string.IsNullOrEmpty(this.Namenszusatz) ? string.Empty : this.Namenszusatz;
            string Geburtsdatum = string.IsNullOrEmpty(this.Geburtsdatum) ? string.Empty : this.Geburtsdatum;
            string Strasse = string.IsNullOrEmpty(this.Strasse) ? string.Empty : this.Strasse;
            string Postleitzahl = string.IsNullOrEmpty(this.Postleitzahl) ? string.Empty : this.Postleitzahl;
            string Ort = string.IsNullOrEmpty(this.Ort) ? string.Empty : this.Ort;
            string Landescode = string.IsNullOrEmpty(this.Landescode) ? string.Empty : this.Landescode;
            string Versichertennummer = string.IsNullOrEmpty(this.Versichertennummer) ? string.Empty : this.Versichertennummer;
            string Versichertenstatus = string.IsNullOrEmpty(this.Versichertenstatus) ? string.Empty : this.Versichertenstatus;
            string Gueltigkeitende = string.IsNullOrEmpty(this.Gueltigkeitende) ? string.Empty : this.Gueltigkeitende;

            // XOR keeps the result independent of field order and cannot overflow.
            return Krankenkassenbezeichnung.GetHashCode() ^
                Krankenkassennummer.GetHashCode() ^
                Vertragskassennummer.GetHashCode() ^
                Titel.GetHashCode() ^
                Vorname.GetHashCode() ^
                Nachname.GetHashCode() ^
                Namenszusatz.GetHashCode() ^
                Geburtsdatum.GetHashCode() ^
                Strasse.GetHashCode() ^
                Postleitzahl.GetHashCode() ^
                Ort.GetHashCode() ^
                Landescode.GetHashCode() ^
                Versichertennummer.GetHashCode() ^
                Versichertenstatus.GetHashCode() ^
                Gueltigkeitende.GetHashCode();
        }      
    }
}
