using System;
using System.Linq;
// ReSharper disable InconsistentNaming
#pragma warning disable IDE1006 // Benennungsstile

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table: Event code
    /// </summary>
    public class Table0003
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="description">Value Definition</param>
        /// <param name="germanInterpretation">German Spezification</param>
        public Table0003(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // The static List must stay declared above the static entries below. Static fields are
            // initialized in the order they appear in the file, so if List were moved below A01,
            // it would still be null when A01's constructor runs. That would throw a
            // NullReferenceException, wrapped in a TypeInitializationException the first time the
            // class is touched.
            if (!List.Contains(this))
            {
                // Every instance built anywhere, not just the static entries below, joins the
                // shared List for the life of the process. List<T> is not synchronized, so
                // creating instances at runtime while another thread runs GetTable0003 can fail or
                // return inconsistent results.
                List.Add(this);
            }
        }

        /// <summary>
        /// List of all defined values
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0003> List = new System.Collections.Generic.List<Table0003>();

        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Value Definition
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German Spezification
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Checks wether the provided matchname matches a element in the list
        /// </summary>
        /// <param name="matchname">Value or description to match for.</param>
        /// <returns>null if not found or the matching TableValue otherwise.</returns>
        public static Table0003 GetTable0003(string matchname)
        {
            // Null and "" both return null before the search runs, so an empty match name can
            // never hit an entry whose Value or Description is empty. Whitespace is not trimmed,
            // so " A01" does not match "A01".
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Each entry is checked against Value and Description in a single pass, and the first
            // entry in List order wins. Entries declared here come first, in file order, followed
            // by any created at runtime. So a runtime instance reusing the code "a01" is never
            // returned while the static A01 exists. A text that equals one entry's Description and
            // a later entry's Value returns the earlier entry.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

#pragma warning restore IDE1006 // Benennungsstile

        /// <summary>
        /// Returns Value.
        /// </summary>
        /// <returns>The value representation.</returns>
        public override string ToString()
        {
            // This returns the raw code, such as "A01" or "Varies", not the description. It can be
            // null if an instance was constructed with a null value.
            return Value;
        }

        /// <summary>
        /// ADT/ACK - Admit/visit notification, stationäre Aufnahme
        /// </summary>
        public static readonly Table0003 A01 = new Table0003("A01", "ADT/ACK - Admit/visit notification", "stationäre Aufnahme");
        /// <summary>
        /// ADT/ACK - Transfer a patient, Verlegung
        /// </summary>
        public static readonly Table0003 A02 = new Table0003("A02", "ADT/ACK - Transfer a patient", "Verlegung");
        /// <summary>
        /// ADT/ACK - Discharge/end visit, Entlassung
        /// </summary>
        public static readonly Table0003 A03 = new Table0003("A03", "ADT/ACK - Discharge/end visit", "Entlassung");
        /// <summary>
        /// ADT/ACK - Register a patient, Besuchsmeldung (nicht-stationär)
        /// </summary>
        public static readonly Table0003 A04 = new Table0003("A04", "ADT/ACK - Register a patient", "Besuchsmeldung (nicht-stationär)");
        /// <summary>
        /// ADT/ACK - Pre-admit a patient, Voraufnahme eines Patienten
        /// </summary>
        public static readonly Table0003 A05 = new Table0003("A05", "ADT/ACK - Pre-admit a patient", "Voraufnahme eines Patienten");
        /// <summary>
        /// ADT/ACK - Change an outpatient to an inpatient, Änderung von ambulant in stationär
        /// </summary>
        public static readonly Table0003 A06 = new Table0003("A06", "ADT/ACK - Change an outpatient to an inpatient", "Änderung von ambulant in stationär");
        /// <summary>
        /// ADT/ACK - Change an inpatient to an outpatient, Änderung von stationär in ambulant
        /// </summary>
        public static readonly Table0003 A07 = new Table0003("A07", "ADT/ACK - Change an inpatient to an outpatient", "Änderung von stationär in ambulant");
        /// <summary>
        /// ADT/ACK - Update patient information, Änderung von Patienteninformationen
        /// </summary>
        public static readonly Table0003 A08 = new Table0003("A08", "ADT/ACK - Update patient information", "Änderung von Patienteninformationen");
        /// <summary>
        /// ADT/ACK - Patient departing - tracking, Patient verläßt Einrichtung
        /// </summary>
        public static readonly Table0003 A09 = new Table0003("A09", "ADT/ACK - Patient departing - tracking", "Patient verläßt Einrichtung");
        /// <summary>
        /// ADT/ACK - Patient arriving - tracking, Patient erreicht Einrichtung
        /// </summary>
        public static readonly Table0003 A10 = new Table0003("A10", "ADT/ACK - Patient arriving - tracking", "Patient erreicht Einrichtung");
        /// <summary>
        /// ADT/ACK - Cancel admit/visit notification, Stornierung für A01 und A04
        /// </summary>
        public static readonly Table0003 A11 = new Table0003("A11", "ADT/ACK - Cancel admit/visit notification", "Stornierung für A01 und A04");
        /// <summary>
        /// ADT/ACK - Cancel transfer, Stornierung für A02
        /// </summary>
        public static readonly Table0003 A12 = new Table0003("A12", "ADT/ACK - Cancel transfer", "Stornierung für A02");
        /// <summary>
        /// ADT/ACK - Cancel discharge/end visit, Stornierung für A03
        /// </summary>
        public static readonly Table0003 A13 = new Table0003("A13", "ADT/ACK - Cancel discharge/end visit", "Stornierung für A03");
        /// <summary>
        /// ADT/ACK - Pending admit, Geplante Aufnahme
        /// </summary>
        public static readonly Table0003 A14 = new Table0003("A14", "ADT/ACK - Pending admit", "Geplante Aufnahme");
        /// <summary>
        /// ADT/ACK - Pending transfer, Geplante Verlegung
        /// </summary>
        public static readonly Table0003 A15 = new Table0003("A15", "ADT/ACK - Pending transfer", "Geplante Verlegung");
        /// <summary>
        /// ADT/ACK - Pending discharge, Geplante Entlassung
        /// </summary>
        public static readonly Table0003 A16 = new Table0003("A16", "ADT/ACK - Pending discharge", "Geplante Entlassung");
        /// <summary>
        /// ADT/ACK - Swap patients, Bettentausch zweier Patienten
        /// </summary>
        public static readonly Table0003 A17 = new Table0003("A17", "ADT/ACK - Swap patients", "Bettentausch zweier Patienten");
        /// <summary>
        /// ADT/ACK - Merge patient information, Patienteninformation zusammenführen
        /// </summary>
        public static readonly Table0003 A18 = new Table0003("A18", "ADT/ACK - Merge patient information", "Patienteninformation zusammenführen");
        /// <summary>
        /// QRY/ADR - Patient query, Anfrage nach Patientendaten
        /// </summary>
        public static readonly Table0003 A19 = new Table0003("A19", "QRY/ADR - Patient query", "Anfrage nach Patientendaten");
        /// <summary>
        /// ADT/ACK - Bed status update, Änderung des Bettenstatus
        /// </summary>
        public static readonly Table0003 A20 = new Table0003("A20", "ADT/ACK - Bed status update", "Änderung des Bettenstatus");
        /// <summary>
        /// ADT/ACK - Patient goes on a "leave of absence", Beginn einer Patientenabwesenheit
        /// </summary>
        public static readonly Table0003 A21 = new Table0003("A21", "ADT/ACK - Patient goes on a \"leave of absence\"", "Beginn einer Patientenabwesenheit");
        /// <summary>
        /// ADT/ACK - Patient returns from a "leave of absence", Ende einer Patientenabwesenheit
        /// </summary>
        public static readonly Table0003 A22 = new Table0003("A22", "ADT/ACK - Patient returns from a \"leave of absence\"", "Ende einer Patientenabwesenheit");
        /// <summary>
        /// ADT/ACK - Delete a patient record, Löschen eines Patientensatzes
        /// </summary>
        public static readonly Table0003 A23 = new Table0003("A23", "ADT/ACK - Delete a patient record", "Löschen eines Patientensatzes");
        /// <summary>
        /// ADT/ACK - Link patient information, Verknüpfen von Patientendaten
        /// </summary>
        public static readonly Table0003 A24 = new Table0003("A24", "ADT/ACK - Link patient information", "Verknüpfen von Patientendaten");
        /// <summary>
        /// ADT/ACK - Cancel pending discharge, Stornierung einer eingeleiteten Entlassung
        /// </summary>
        public static readonly Table0003 A25 = new Table0003("A25", "ADT/ACK - Cancel pending discharge", "Stornierung einer eingeleiteten Entlassung");
        /// <summary>
        /// ADT/ACK - Cancel pending transfer, Stornierung einer eingeleiteten Verlegung
        /// </summary>
        public static readonly Table0003 A26 = new Table0003("A26", "ADT/ACK - Cancel pending transfer", "Stornierung einer eingeleiteten Verlegung");
        /// <summary>
        /// ADT/ACK - Cancel pending admit, Stornierung einer eingeleiteten Aufnahme
        /// </summary>
        public static readonly Table0003 A27 = new Table0003("A27", "ADT/ACK - Cancel pending admit", "Stornierung einer eingeleiteten Aufnahme");
        /// <summary>
        /// ADT/ACK - Add person information, Personendaten hinzufügen
        /// </summary>
        public static readonly Table0003 A28 = new Table0003("A28", "ADT/ACK - Add person information", "Personendaten hinzufügen");
        /// <summary>
        /// ADT/ACK - Delete person information, Löschung von personenbezogenen Daten
        /// </summary>
        public static readonly Table0003 A29 = new Table0003("A29", "ADT/ACK - Delete person information", "Löschung von personenbezogenen Daten");
        /// <summary>
        /// ADT/ACK - Merge person information, veraltet
        /// </summary>
        public static readonly Table0003 A30 = new Table0003("A30", "ADT/ACK - Merge person information", "veraltet");
        /// <summary>
        /// ADT/ACK - Update person information, Ändern personenbezogener Daten
        /// </summary>
        public static readonly Table0003 A31 = new Table0003("A31", "ADT/ACK - Update person information", "Ändern personenbezogener Daten");
        /// <summary>
        /// ADT/ACK - Cancel patient arriving - tracking, Stornierung eines Patientenzugangs (Bettenzuweisung)
        /// </summary>
        public static readonly Table0003 A32 = new Table0003("A32", "ADT/ACK - Cancel patient arriving - tracking", "Stornierung eines Patientenzugangs (Bettenzuweisung)");
        /// <summary>
        /// ADT/ACK - Cancel patient departing - tracking, Stornierung eines Patientenabgangs (Bettenfreigabe)
        /// </summary>
        public static readonly Table0003 A33 = new Table0003("A33", "ADT/ACK - Cancel patient departing - tracking", "Stornierung eines Patientenabgangs (Bettenfreigabe)");
        /// <summary>
        /// ADT/ACK - Merge patient information - patient ID only, Abgleich nur der Patientennummer (veraltet)
        /// </summary>
        public static readonly Table0003 A34 = new Table0003("A34", "ADT/ACK - Merge patient information - patient ID only", "Abgleich nur der Patientennummer (veraltet)");
        /// <summary>
        /// ADT/ACK - Merge patient information - account number only, Abgleich nur der Abrechnungsnummer / Debitorenkontonummer (veraltet)
        /// </summary>
        public static readonly Table0003 A35 = new Table0003("A35", "ADT/ACK - Merge patient information - account number only", "Abgleich nur der Abrechnungsnummer / Debitorenkontonummer (veraltet)");
        /// <summary>
        /// ADT/ACK - Merge patient information - patient ID and account number, Abgleich von Patientennummer und Abrechnungsnummer / Debitorenkontonummer (veraltet)
        /// </summary>
        public static readonly Table0003 A36 = new Table0003("A36", "ADT/ACK - Merge patient information - patient ID and account number", "Abgleich von Patientennummer und Abrechnungsnummer / Debitorenkontonummer (veraltet)");
        /// <summary>
        /// ADT/ACK - Unlink patient information, Auflösung einer Verknüpfung von Patientendaten
        /// </summary>
        public static readonly Table0003 A37 = new Table0003("A37", "ADT/ACK - Unlink patient information", "Auflösung einer Verknüpfung von Patientendaten");
        /// <summary>
        /// ADT/ACK - Cancel pre-admit, Stornierung zu A05
        /// </summary>
        public static readonly Table0003 A38 = new Table0003("A38", "ADT/ACK - Cancel pre-admit", "Stornierung zu A05");
        /// <summary>
        /// ADT/ACK - Merge person - patient ID, Zusammenführung von Information über externe ID (veraltet)
        /// </summary>
        public static readonly Table0003 A39 = new Table0003("A39", "ADT/ACK - Merge person - patient ID", "Zusammenführung von Information über externe ID (veraltet)");
        /// <summary>
        /// ADT/ACK - Merge patient - patient identifier list, Zusammenführung v. Pat-Information über ID-Liste
        /// </summary>
        public static readonly Table0003 A40 = new Table0003("A40", "ADT/ACK - Merge patient - patient identifier list", "Zusammenführung v. Pat-Information über ID-Liste");
        /// <summary>
        /// ADT/ACK - Merge account - patient account number, Zusammenführung von Konten über Kontonummer
        /// </summary>
        public static readonly Table0003 A41 = new Table0003("A41", "ADT/ACK - Merge account - patient account number", "Zusammenführung von Konten über Kontonummer");
        /// <summary>
        /// ADT/ACK - Merge visit - visit number, Zusammenführung v.Fall-Information über Fallnummer
        /// </summary>
        public static readonly Table0003 A42 = new Table0003("A42", "ADT/ACK - Merge visit - visit number", "Zusammenführung v.Fall-Information über Fallnummer");
        /// <summary>
        /// ADT/ACK - Move patient information - patient identifier list, Korrektur einer falschen Zuordnung bzgl. PID-Liste
        /// </summary>
        public static readonly Table0003 A43 = new Table0003("A43", "ADT/ACK - Move patient information - patient identifier list", "Korrektur einer falschen Zuordnung bzgl. PID-Liste");
        /// <summary>
        /// ADT/ACK - Move account information - patient account number, Korrektur einer falschen Zuordnung bzgl.Abrechungsnummer
        /// </summary>
        public static readonly Table0003 A44 = new Table0003("A44", "ADT/ACK - Move account information - patient account number", "Korrektur einer falschen Zuordnung bzgl.Abrechungsnummer");
        /// <summary>
        /// ADT/ACK - Move visit information - visit number, Korrektur einer falschen Zuordnung bzgl.Fallnummer
        /// </summary>
        public static readonly Table0003 A45 = new Table0003("A45", "ADT/ACK - Move visit information - visit number", "Korrektur einer falschen Zuordnung bzgl.Fallnummer");
        /// <summary>
        /// ADT/ACK - Change patient ID
        /// </summary>
        public static readonly Table0003 A46 = new Table0003("A46", "ADT/ACK - Change patient ID", "ADT/ACK - Change patient ID");
        /// <summary>
        /// ADT/ACK - Change patient identifier list
        /// </summary>
        public static readonly Table0003 A47 = new Table0003("A47", "ADT/ACK - Change patient identifier list", "ADT/ACK - Change patient identifier list");
        /// <summary>
        /// ADT/ACK - Change alternate patient ID
        /// </summary>
        public static readonly Table0003 A48 = new Table0003("A48", "ADT/ACK - Change alternate patient ID", "ADT/ACK - Change alternate patient ID");
        /// <summary>
        /// ADT/ACK - Change patient account number, Änderung der Abrechungsnummer (PID-18)
        /// </summary>
        public static readonly Table0003 A49 = new Table0003("A49", "ADT/ACK - Change patient account number", "Änderung der Abrechungsnummer (PID-18)");
        /// <summary>
        /// ADT/ACK - Change visit number, Änderung der Fallnummer (PV1-19)
        /// </summary>
        public static readonly Table0003 A50 = new Table0003("A50", "ADT/ACK - Change visit number", "Änderung der Fallnummer (PV1-19)");
        /// <summary>
        /// ADT/ACK - Change alternate visit ID, Änderung der alternativen Fallnummer (PV1-50)
        /// </summary>
        public static readonly Table0003 A51 = new Table0003("A51", "ADT/ACK - Change alternate visit ID", "Änderung der alternativen Fallnummer (PV1-50)");
        /// <summary>
        /// ADT/ACK - Cancel leave of absence for a patient
        /// </summary>
        public static readonly Table0003 A52 = new Table0003("A52", "ADT/ACK - Cancel leave of absence for a patient", "ADT/ACK - Cancel leave of absence for a patient");
        /// <summary>
        /// ADT/ACK - Cancel patient returns from a leave of absence
        /// </summary>
        public static readonly Table0003 A53 = new Table0003("A53", "ADT/ACK - Cancel patient returns from a leave of absence", "ADT/ACK - Cancel patient returns from a leave of absence");
        /// <summary>
        /// ADT/ACK - Change attending doctor, Änderung des behandelnden Arztes
        /// </summary>
        public static readonly Table0003 A54 = new Table0003("A54", "ADT/ACK - Change attending doctor", "Änderung des behandelnden Arztes");
        /// <summary>
        /// ADT/ACK - Cancel change attending doctor, Stornierung der Änderung des behandelnden Arztes
        /// </summary>
        public static readonly Table0003 A55 = new Table0003("A55", "ADT/ACK - Cancel change attending doctor", "Stornierung der Änderung des behandelnden Arztes");
        /// <summary>
        /// ADT/ACK - Update allergy information, Aktualisierung der Allergie-Informationen
        /// </summary>
        public static readonly Table0003 A60 = new Table0003("A60", "ADT/ACK - Update allergy information", "Aktualisierung der Allergie-Informationen");
        /// <summary>
        /// ADT/ACK - Change consulting doctor
        /// </summary>
        public static readonly Table0003 A61 = new Table0003("A61", "ADT/ACK - Change consulting doctor", "ADT/ACK - Change consulting doctor");
        /// <summary>
        /// ADT/ACK - Cancel change consulting doctor
        /// </summary>
        public static readonly Table0003 A62 = new Table0003("A62", "ADT/ACK - Cancel change consulting doctor", "ADT/ACK - Cancel change consulting doctor");
        /// <summary>
        /// PMU/ACK - Add personnel record
        /// </summary>
        public static readonly Table0003 B01 = new Table0003("B01", "PMU/ACK - Add personnel record", "PMU/ACK - Add personnel record");
        /// <summary>
        /// PMU/ACK - Update personnel record
        /// </summary>
        public static readonly Table0003 B02 = new Table0003("B02", "PMU/ACK - Update personnel record", "PMU/ACK - Update personnel record");
        /// <summary>
        /// PMU/ACK - Delete personnel re cord
        /// </summary>
        public static readonly Table0003 B03 = new Table0003("B03", "PMU/ACK - Delete personnel re cord", "PMU/ACK - Delete personnel re cord");
        /// <summary>
        /// PMU/ACK - Active practicing person
        /// </summary>
        public static readonly Table0003 B04 = new Table0003("B04", "PMU/ACK - Active practicing person", "PMU/ACK - Active practicing person");
        /// <summary>
        /// PMU/ACK - Deactivate practicing person
        /// </summary>
        public static readonly Table0003 B05 = new Table0003("B05", "PMU/ACK - Deactivate practicing person", "PMU/ACK - Deactivate practicing person");
        /// <summary>
        /// PMU/ACK - Terminate practicing person
        /// </summary>
        public static readonly Table0003 B06 = new Table0003("B06", "PMU/ACK - Terminate practicing person", "PMU/ACK - Terminate practicing person");
        /// <summary>
        /// PMU/ACK - Grant Certificate/Permission
        /// </summary>
        public static readonly Table0003 B07 = new Table0003("B07", "PMU/ACK - Grant Certificate/Permission", "PMU/ACK - Grant Certificate/Permission");
        /// <summary>
        /// PMU/ACK - Revoke Certificate/Permission
        /// </summary>
        public static readonly Table0003 B08 = new Table0003("B08", "PMU/ACK - Revoke Certificate/Permission", "PMU/ACK - Revoke Certificate/Permission");
        /// <summary>
        /// CRM - Register a patient on a clinical trial, Registrierung eines Patienten f.eine klin.Studie
        /// </summary>
        public static readonly Table0003 C01 = new Table0003("C01", "CRM - Register a patient on a clinical trial", "Registrierung eines Patienten f.eine klin.Studie");
        /// <summary>
        /// CRM - Cancel a patient registration on clinical trial (for clerical mistakes only), Löschung der Registrierung
        /// </summary>
        public static readonly Table0003 C02 = new Table0003("C02", "CRM - Cancel a patient registration on clinical trial (for clerical mistakes only)", "Löschung der Registrierung");
        /// <summary>
        /// CRM - Correct/update registration information, Korrektur/Änderung der Registrierung
        /// </summary>
        public static readonly Table0003 C03 = new Table0003("C03", "CRM - Correct/update registration information", "Korrektur/Änderung der Registrierung");
        /// <summary>
        /// CRM - Patient has gone off a clinical trial, Patient ist aus der Studie ausgeschieden
        /// </summary>
        public static readonly Table0003 C04 = new Table0003("C04", "CRM - Patient has gone off a clinical trial", "Patient ist aus der Studie ausgeschieden");
        /// <summary>
        /// CRM - Patient enters phase of clinical trial, Patient tritt in Studienphase ein
        /// </summary>
        public static readonly Table0003 C05 = new Table0003("C05", "CRM - Patient enters phase of clinical trial", "Patient tritt in Studienphase ein");
        /// <summary>
        /// CRM - Cancel patient entering a phase (clerical mistake), Löschung des Eintritts in eine Studienphase
        /// </summary>
        public static readonly Table0003 C06 = new Table0003("C06", "CRM - Cancel patient entering a phase (clerical mistake)", "Löschung des Eintritts in eine Studienphase");
        /// <summary>
        /// CRM - Correct/update phase information, Korrektur/Änderung der Angaben zur Studienphase
        /// </summary>
        public static readonly Table0003 C07 = new Table0003("C07", "CRM - Correct/update phase information", "Korrektur/Änderung der Angaben zur Studienphase");
        /// <summary>
        /// CRM - Patient has gone off phase of clinical trial, Patient ist aus Studienphase ausgeschieden
        /// </summary>
        public static readonly Table0003 C08 = new Table0003("C08", "CRM - Patient has gone off phase of clinical trial", "Patient ist aus Studienphase ausgeschieden");
        /// <summary>
        /// CSU - Automated time intervals for reporting, like monthly, Festlegung des Zeitintervalls für autom. Berichte
        /// </summary>
        public static readonly Table0003 C09 = new Table0003("C09", "CSU - Automated time intervals for reporting, like monthly", "Festlegung des Zeitintervalls für autom. Berichte");
        /// <summary>
        /// CSU - Patient completes the clinical trial, Patient beendet Studie
        /// </summary>
        public static readonly Table0003 C10 = new Table0003("C10", "CSU - Patient completes the clinical trial", "Patient beendet Studie");
        /// <summary>
        /// CSU - Patient completes a phase of the clinical trial, Patient beendet eine Studienphase
        /// </summary>
        public static readonly Table0003 C11 = new Table0003("C11", "CSU - Patient completes a phase of the clinical trial", "Patient beendet eine Studienphase");
        /// <summary>
        /// CSU - Update/correction of patient order/result information, Korrektur/Änderung von Anforderungen/Ergebnissen
        /// </summary>
        public static readonly Table0003 C12 = new Table0003("C12", "CSU - Update/correction of patient order/result information", "Korrektur/Änderung von Anforderungen/Ergebnissen");
        /// <summary>
        /// Cancel Query, Stornierung einer Anfrage
        /// </summary>
        public static readonly Table0003 CNQ = new Table0003("CNQ", "Cancel Query", "Stornierung einer Anfrage");
        /// <summary>
        /// Submit HealthCare Services Invoice
        /// </summary>
        public static readonly Table0003 E01 = new Table0003("E01", "Submit HealthCare Services Invoice", "Submit HealthCare Services Invoice");
        /// <summary>
        /// Cancel HealthCare Services Invoice
        /// </summary>
        public static readonly Table0003 E02 = new Table0003("E02", "Cancel HealthCare Services Invoice", "Cancel HealthCare Services Invoice");
        /// <summary>
        /// HealthCare Services Invoice Status
        /// </summary>
        public static readonly Table0003 E03 = new Table0003("E03", "HealthCare Services Invoice Status", "HealthCare Services Invoice Status");
        /// <summary>
        /// Re-Assess HealthCare Services Invoice Request
        /// </summary>
        public static readonly Table0003 E04 = new Table0003("E04", "Re-Assess HealthCare Services Invoice Request", "Re-Assess HealthCare Services Invoice Request");
        /// <summary>
        /// Edit/Adjudication Results
        /// </summary>
        public static readonly Table0003 E10 = new Table0003("E10", "Edit/Adjudication Results", "Edit/Adjudication Results");
        /// <summary>
        /// Request Additional Information
        /// </summary>
        public static readonly Table0003 E12 = new Table0003("E12", "Request Additional Information", "Request Additional Information");
        /// <summary>
        /// Additional Information Response
        /// </summary>
        public static readonly Table0003 E13 = new Table0003("E13", "Additional Information Response", "Additional Information Response");
        /// <summary>
        /// Payment/Remittance Advice
        /// </summary>
        public static readonly Table0003 E15 = new Table0003("E15", "Payment/Remittance Advice", "Payment/Remittance Advice");
        /// <summary>
        /// Submit Authorization Request
        /// </summary>
        public static readonly Table0003 E20 = new Table0003("E20", "Submit Authorization Request", "Submit Authorization Request");
        /// <summary>
        /// Cancel Authorization Request
        /// </summary>
        public static readonly Table0003 E21 = new Table0003("E21", "Cancel Authorization Request", "Cancel Authorization Request");
        /// <summary>
        /// Authorization Request Status
        /// </summary>
        public static readonly Table0003 E22 = new Table0003("E22", "Authorization Request Status", "Authorization Request Status");
        /// <summary>
        /// Authorization Response
        /// </summary>
        public static readonly Table0003 E24 = new Table0003("E24", "Authorization Response", "Authorization Response");
        /// <summary>
        /// Submit Health Document related to Authorization Request
        /// </summary>
        public static readonly Table0003 E30 = new Table0003("E30", "Submit Health Document related to Authorization Request", "Submit Health Document related to Authorization Request");
        /// <summary>
        /// Cancel Health Document related to Authorization Request
        /// </summary>
        public static readonly Table0003 E31 = new Table0003("E31", "Cancel Health Document related to Authorization Request", "Cancel Health Document related to Authorization Request");
        /// <summary>
        /// RQI/RPI - Request for insurance information, Anforderung von Versicherungsdaten
        /// </summary>
        public static readonly Table0003 I01 = new Table0003("I01", "RQI/RPI - Request for insurance information", "Anforderung von Versicherungsdaten");
        /// <summary>
        /// RQI/RPL - Request/receipt of patient selection display list, Anforderg.einer Patientenauswahlliste (zur Anzeige)
        /// </summary>
        public static readonly Table0003 I02 = new Table0003("I02", "RQI/RPL - Request/receipt of patient selection display list", "Anforderg.einer Patientenauswahlliste (zur Anzeige)");
        /// <summary>
        /// RQI/RPR - Request/receipt of patient selection list, Anforderg.einer strukt. Patientenauswahlliste
        /// </summary>
        public static readonly Table0003 I03 = new Table0003("I03", "RQI/RPR - Request/receipt of patient selection list", "Anforderg.einer strukt. Patientenauswahlliste");
        /// <summary>
        /// RQD/RPI - Request for patient demographic data, Anforderung demographischer Informationen
        /// </summary>
        public static readonly Table0003 I04 = new Table0003("I04", "RQD/RPI - Request for patient demographic data", "Anforderung demographischer Informationen");
        /// <summary>
        /// RQC/RCI - Request for patient clinical information, Anforderung klinischer Informationen
        /// </summary>
        public static readonly Table0003 I05 = new Table0003("I05", "RQC/RCI - Request for patient clinical information", "Anforderung klinischer Informationen");
        /// <summary>
        /// RQC/RCL - Request/receipt of clinical data listing, Anforderung strukt. klinischer Informationen
        /// </summary>
        public static readonly Table0003 I06 = new Table0003("I06", "RQC/RCL - Request/receipt of clinical data listing", "Anforderung strukt. klinischer Informationen");
        /// <summary>
        /// PIN/ACK - Unsolicited insurance information, unaufgeforderte Übermittlung v. Versicherungsdaten
        /// </summary>
        public static readonly Table0003 I07 = new Table0003("I07", "PIN/ACK - Unsolicited insurance information", "unaufgeforderte Übermittlung v. Versicherungsdaten");
        /// <summary>
        /// RQA/RPA - Request for treatment authorization information, Anforderung Kostenübernahmeerklärung
        /// </summary>
        public static readonly Table0003 I08 = new Table0003("I08", "RQA/RPA - Request for treatment authorization information", "Anforderung Kostenübernahmeerklärung");
        /// <summary>
        /// RQA/RPA - Request for modification to an authorization, Anforderg bzgl. Änderung Kostenübernahmeerklärung
        /// </summary>
        public static readonly Table0003 I09 = new Table0003("I09", "RQA/RPA - Request for modification to an authorization", "Anforderg bzgl. Änderung Kostenübernahmeerklärung");
        /// <summary>
        /// RQA/RPA - Request for resubmission of an authorization, erneute Anforderung Kostenübernahmeerklärung
        /// </summary>
        public static readonly Table0003 I10 = new Table0003("I10", "RQA/RPA - Request for resubmission of an authorization", "erneute Anforderung Kostenübernahmeerklärung");
        /// <summary>
        /// RQA/RPA - Request for cancellation of an authorization, Anfordrg Stornierg einer Kostenübernahmeerklärung
        /// </summary>
        public static readonly Table0003 I11 = new Table0003("I11", "RQA/RPA - Request for cancellation of an authorization", "Anfordrg Stornierg einer Kostenübernahmeerklärung");
        /// <summary>
        /// REF/RRI - Patient referral, Überweisung eines Patienten
        /// </summary>
        public static readonly Table0003 I12 = new Table0003("I12", "REF/RRI - Patient referral", "Überweisung eines Patienten");
        /// <summary>
        /// REF/RRI - Modify patient referral, Änderung einer Patientenüberweisung
        /// </summary>
        public static readonly Table0003 I13 = new Table0003("I13", "REF/RRI - Modify patient referral", "Änderung einer Patientenüberweisung");
        /// <summary>
        /// REF/RRI - Cancel patient referral, Stornierung einer Patientenüberweisung
        /// </summary>
        public static readonly Table0003 I14 = new Table0003("I14", "REF/RRI - Cancel patient referral", "Stornierung einer Patientenüberweisung");
        /// <summary>
        /// REF/RRI - Request patient referral status, Statusabfrage bzgl. Patientenüberweisung
        /// </summary>
        public static readonly Table0003 I15 = new Table0003("I15", "REF/RRI - Request patient referral status", "Statusabfrage bzgl. Patientenüberweisung");
        /// <summary>
        /// Collaborative Care Referral
        /// </summary>
        public static readonly Table0003 I16 = new Table0003("I16", "Collaborative Care Referral", "Collaborative Care Referral");
        /// <summary>
        /// Modify Collaborative Care Referral
        /// </summary>
        public static readonly Table0003 I17 = new Table0003("I17", "Modify Collaborative Care Referral", "Modify Collaborative Care Referral");
        /// <summary>
        /// Cancel Collaborative Care Referral
        /// </summary>
        public static readonly Table0003 I18 = new Table0003("I18", "Cancel Collaborative Care Referral", "Cancel Collaborative Care Referral");
        /// <summary>
        /// Collaborative Care Query/Collaborative Care Query Update
        /// </summary>
        public static readonly Table0003 I19 = new Table0003("I19", "Collaborative Care Query/Collaborative Care Query Update", "Collaborative Care Query/Collaborative Care Query Update");
        /// <summary>
        /// Asynchronous Collaborative Care Update
        /// </summary>
        public static readonly Table0003 I20 = new Table0003("I20", "Asynchronous Collaborative Care Update", "Asynchronous Collaborative Care Update");
        /// <summary>
        /// Collaborative Care Message
        /// </summary>
        public static readonly Table0003 I21 = new Table0003("I21", "Collaborative Care Message", "Collaborative Care Message");
        /// <summary>
        /// Collaborative Care Fetch / Collaborative Care Information
        /// </summary>
        public static readonly Table0003 I22 = new Table0003("I22", "Collaborative Care Fetch / Collaborative Care Information", "Collaborative Care Fetch / Collaborative Care Information");
        /// <summary>
        /// QCN/ACK - Cancel query/acknowledge message
        /// </summary>
        public static readonly Table0003 J01 = new Table0003("J01", "QCN/ACK - Cancel query/acknowledge message", "QCN/ACK - Cancel query/acknowledge message");
        /// <summary>
        /// QSX/ACK - Cancel subscription/acknowledge message
        /// </summary>
        public static readonly Table0003 J02 = new Table0003("J02", "QSX/ACK - Cancel subscription/acknowledge message", "QSX/ACK - Cancel subscription/acknowledge message");
        /// <summary>
        /// RSP - Segment pattern response in response to QBP^Q11
        /// </summary>
        public static readonly Table0003 K11 = new Table0003("K11", "RSP - Segment pattern response in response to QBP^Q11", "RSP - Segment pattern response in response to QBP^Q11");
        /// <summary>
        /// RTB - Tabular response in response to QBP^Q13
        /// </summary>
        public static readonly Table0003 K13 = new Table0003("K13", "RTB - Tabular response in response to QBP^Q13", "RTB - Tabular response in response to QBP^Q13");
        /// <summary>
        /// RDY - Display response in response to QBP^Q15
        /// </summary>
        public static readonly Table0003 K15 = new Table0003("K15", "RDY - Display response in response to QBP^Q15", "RDY - Display response in response to QBP^Q15");
        /// <summary>
        /// RSP - Get person demographics response
        /// </summary>
        public static readonly Table0003 K21 = new Table0003("K21", "RSP - Get person demographics response", "RSP - Get person demographics response");
        /// <summary>
        /// RSP - Find candidates response
        /// </summary>
        public static readonly Table0003 K22 = new Table0003("K22", "RSP - Find candidates response", "RSP - Find candidates response");
        /// <summary>
        /// RSP - Get corresponding identifiers response
        /// </summary>
        public static readonly Table0003 K23 = new Table0003("K23", "RSP - Get corresponding identifiers response", "RSP - Get corresponding identifiers response");
        /// <summary>
        /// RSP - Allocate identifiers response
        /// </summary>
        public static readonly Table0003 K24 = new Table0003("K24", "RSP - Allocate identifiers response", "RSP - Allocate identifiers response");
        /// <summary>
        /// RSP - Personnel Information by Segment Response
        /// </summary>
        public static readonly Table0003 K25 = new Table0003("K25", "RSP - Personnel Information by Segment Response", "RSP - Personnel Information by Segment Response");
        /// <summary>
        /// RSP -Dispense History Response
        /// </summary>
        public static readonly Table0003 K31 = new Table0003("K31", "RSP -Dispense History Response", "RSP -Dispense History Response");
        /// <summary>
        /// Find Candidates including Visit Information Response
        /// </summary>
        public static readonly Table0003 K32 = new Table0003("K32", "Find Candidates including Visit Information Response", "Find Candidates including Visit Information Response");
        /// <summary>
        /// Get Donor Record Candidates Response Message
        /// </summary>
        public static readonly Table0003 K33 = new Table0003("K33", "Get Donor Record Candidates Response Message", "Get Donor Record Candidates Response Message");
        /// <summary>
        /// Segment Pattern Response Message
        /// </summary>
        public static readonly Table0003 K34 = new Table0003("K34", "Segment Pattern Response Message", "Segment Pattern Response Message");
        /// <summary>
        /// MFN/MFK - Master file not otherwise specified, Stammdatenänderung (veraltet)
        /// </summary>
        public static readonly Table0003 M01 = new Table0003("M01", "MFN/MFK - Master file not otherwise specified", "Stammdatenänderung (veraltet)");
        /// <summary>
        /// MFN/MFK - Master file - staff practitioner, Stammdatenänderung - Ärzte
        /// </summary>
        public static readonly Table0003 M02 = new Table0003("M02", "MFN/MFK - Master file - staff practitioner", "Stammdatenänderung - Ärzte");
        /// <summary>
        /// MFN/MFK - Master file - test/observation, Stammdatenänderung - Tests / Untersuchungen
        /// </summary>
        public static readonly Table0003 M03 = new Table0003("M03", "MFN/MFK - Master file - test/observation", "Stammdatenänderung - Tests / Untersuchungen");
        /// <summary>
        /// MFN/MFK - Master files charge description
        /// </summary>
        public static readonly Table0003 M04 = new Table0003("M04", "MFN/MFK - Master files charge description", "MFN/MFK - Master files charge description");
        /// <summary>
        /// MFN/MFK - Patient location master file, Stammdatenänderung - Aufenthaltsorte
        /// </summary>
        public static readonly Table0003 M05 = new Table0003("M05", "MFN/MFK - Patient location master file", "Stammdatenänderung - Aufenthaltsorte");
        /// <summary>
        /// MFN/MFK - Clinical study with phases and schedules master file
        /// </summary>
        public static readonly Table0003 M06 = new Table0003("M06", "MFN/MFK - Clinical study with phases and schedules master file", "MFN/MFK - Clinical study with phases and schedules master file");
        /// <summary>
        /// MFN/MFK - Clinical study without phases but with schedules master file, Stammdatenänderung - klinische Studien ohne Phasen
        /// </summary>
        public static readonly Table0003 M07 = new Table0003("M07", "MFN/MFK - Clinical study without phases but with schedules master file", "Stammdatenänderung - klinische Studien ohne Phasen");
        /// <summary>
        /// MFN/MFK - Test/observation (numeric) master file, Stammdatenänderung - Tests/Untersuchung mit numerischen Ergebnissen
        /// </summary>
        public static readonly Table0003 M08 = new Table0003("M08", "MFN/MFK - Test/observation (numeric) master file", "Stammdatenänderung - Tests/Untersuchung mit numerischen Ergebnissen");
        /// <summary>
        /// MFN/MFK - Test/observation (categorical) master file, Stammdatenänderung - Tests mit nicht numerischen Ergebnissen
        /// </summary>
        public static readonly Table0003 M09 = new Table0003("M09", "MFN/MFK - Test/observation (categorical) master file", "Stammdatenänderung - Tests mit nicht numerischen Ergebnissen");
        /// <summary>
        /// MFN/MFK - Test /observation batteries master file, Stammdatenänderung - Testprofile
        /// </summary>
        public static readonly Table0003 M10 = new Table0003("M10", "MFN/MFK - Test /observation batteries master file", "Stammdatenänderung - Testprofile");
        /// <summary>
        /// MFN/MFK - Test/calculated observations master file, Stammdatenänderung - berechnete Ergebnisse
        /// </summary>
        public static readonly Table0003 M11 = new Table0003("M11", "MFN/MFK - Test/calculated observations master file", "Stammdatenänderung - berechnete Ergebnisse");
        /// <summary>
        /// MFN/MFK - Master file notification message
        /// </summary>
        public static readonly Table0003 M12 = new Table0003("M12", "MFN/MFK - Master file notification message", "MFN/MFK - Master file notification message");
        /// <summary>
        /// MFN/MFK - Master file notification - general
        /// </summary>
        public static readonly Table0003 M13 = new Table0003("M13", "MFN/MFK - Master file notification - general", "MFN/MFK - Master file notification - general");
        /// <summary>
        /// MFN/MFK - Master file notification - site defined
        /// </summary>
        public static readonly Table0003 M14 = new Table0003("M14", "MFN/MFK - Master file notification - site defined", "MFN/MFK - Master file notification - site defined");
        /// <summary>
        /// MFN/MFK - Inventory item master file notification
        /// </summary>
        public static readonly Table0003 M15 = new Table0003("M15", "MFN/MFK - Inventory item master file notification", "MFN/MFK - Inventory item master file notification");
        /// <summary>
        /// MFN/MFK - Master File Notification Inventory Item Enhanced
        /// </summary>
        public static readonly Table0003 M16 = new Table0003("M16", "MFN/MFK - Master File Notification Inventory Item Enhanced", "MFN/MFK - Master File Notification Inventory Item Enhanced");
        /// <summary>
        /// DRG Master File Message
        /// </summary>
        public static readonly Table0003 M17 = new Table0003("M17", "DRG Master File Message", "DRG Master File Message");
        /// <summary>
        /// MFN/MFK - Master file notification - Test/Observation (Payer)
        /// </summary>
        public static readonly Table0003 M18 = new Table0003("M18", "MFN/MFK - Master file notification - Test/Observation (Payer)", "MFN/MFK - Master file notification - Test/Observation (Payer)");
        /// <summary>
        /// NMQ/NMR - Application management query message
        /// </summary>
        public static readonly Table0003 N01 = new Table0003("N01", "NMQ/NMR - Application management query message", "NMQ/NMR - Application management query message");
        /// <summary>
        /// NMD/ACK - Application management data message (unsolicited)
        /// </summary>
        public static readonly Table0003 N02 = new Table0003("N02", "NMD/ACK - Application management data message (unsolicited)", "NMD/ACK - Application management data message (unsolicited)");
        /// <summary>
        /// ORM - Order message (also RDE, RDS, RGV, RAS), Auftrag / Verordnung
        /// </summary>
        public static readonly Table0003 O01 = new Table0003("O01", "ORM - Order message (also RDE, RDS, RGV, RAS)", "Auftrag / Verordnung");
        /// <summary>
        /// ORR - Order response (also RRE, RRD, RRG, RRA), Auftragsbestätigung
        /// </summary>
        public static readonly Table0003 O02 = new Table0003("O02", "ORR - Order response (also RRE, RRD, RRG, RRA)", "Auftragsbestätigung");
        /// <summary>
        /// OMD - Diet order
        /// </summary>
        public static readonly Table0003 O03 = new Table0003("O03", "OMD - Diet order", "OMD - Diet order");
        /// <summary>
        /// ORD - Diet order acknowledgment
        /// </summary>
        public static readonly Table0003 O04 = new Table0003("O04", "ORD - Diet order acknowledgment", "ORD - Diet order acknowledgment");
        /// <summary>
        /// OMS - Stock requisition order
        /// </summary>
        public static readonly Table0003 O05 = new Table0003("O05", "OMS - Stock requisition order", "OMS - Stock requisition order");
        /// <summary>
        /// ORS - Stock requisition acknowledgment
        /// </summary>
        public static readonly Table0003 O06 = new Table0003("O06", "ORS - Stock requisition acknowledgment", "ORS - Stock requisition acknowledgment");
        /// <summary>
        /// OMN - Non-stock requisition order
        /// </summary>
        public static readonly Table0003 O07 = new Table0003("O07", "OMN - Non-stock requisition order", "OMN - Non-stock requisition order");
        /// <summary>
        /// ORN - Non-stock requisition acknowledgment
        /// </summary>
        public static readonly Table0003 O08 = new Table0003("O08", "ORN - Non-stock requisition acknowledgment", "ORN - Non-stock requisition acknowledgment");
        /// <summary>
        /// OMP - Pharmacy/treatment order
        /// </summary>
        public static readonly Table0003 O09 = new Table0003("O09", "OMP - Pharmacy/treatment order", "OMP - Pharmacy/treatment order");
        /// <summary>
        /// ORP - Pharmacy/treatment order acknowledgment
        /// </summary>
        public static readonly Table0003 O10 = new Table0003("O10", "ORP - Pharmacy/treatment order acknowledgment", "ORP - Pharmacy/treatment order acknowledgment");
        /// <summary>
        /// RDE - Pharmacy/treatment encoded order
        /// </summary>
        public static readonly Table0003 O11 = new Table0003("O11", "RDE - Pharmacy/treatment encoded order", "RDE - Pharmacy/treatment encoded order");
        /// <summary>
        /// RRE - Pharmacy/treatment encoded order acknowledgment
        /// </summary>
        public static readonly Table0003 O12 = new Table0003("O12", "RRE - Pharmacy/treatment encoded order acknowledgment", "RRE - Pharmacy/treatment encoded order acknowledgment");
        /// <summary>
        /// RDS - Pharmacy/treatment dispense
        /// </summary>
        public static readonly Table0003 O13 = new Table0003("O13", "RDS - Pharmacy/treatment dispense", "RDS - Pharmacy/treatment dispense");
        /// <summary>
        /// RRD - Pharmacy/treatment dispense acknowledgment
        /// </summary>
        public static readonly Table0003 O14 = new Table0003("O14", "RRD - Pharmacy/treatment dispense acknowledgment", "RRD - Pharmacy/treatment dispense acknowledgment");
        /// <summary>
        /// RGV - Pharmacy/treatment give
        /// </summary>
        public static readonly Table0003 O15 = new Table0003("O15", "RGV - Pharmacy/treatment give", "RGV - Pharmacy/treatment give");
        /// <summary>
        /// RRG - Pharmacy/treatment give acknowledgment
        /// </summary>
        public static readonly Table0003 O16 = new Table0003("O16", "RRG - Pharmacy/treatment give acknowledgment", "RRG - Pharmacy/treatment give acknowledgment");
        /// <summary>
        /// RAS - Pharmacy/treatment administration
        /// </summary>
        public static readonly Table0003 O17 = new Table0003("O17", "RAS - Pharmacy/treatment administration", "RAS - Pharmacy/treatment administration");
        /// <summary>
        /// RRA - Pharmacy/treatment administration acknowledgment
        /// </summary>
        public static readonly Table0003 O18 = new Table0003("O18", "RRA - Pharmacy/treatment administration acknowledgment", "RRA - Pharmacy/treatment administration acknowledgment");
        /// <summary>
        /// OMG - General clinical order
        /// </summary>
        public static readonly Table0003 O19 = new Table0003("O19", "OMG - General clinical order", "OMG - General clinical order");
        /// <summary>
        /// ORG/ORL - General clinical order response
        /// </summary>
        public static readonly Table0003 O20 = new Table0003("O20", "ORG/ORL - General clinical order response", "ORG/ORL - General clinical order response");
        /// <summary>
        /// OML - Laboratory order
        /// </summary>
        public static readonly Table0003 O21 = new Table0003("O21", "OML - Laboratory order", "OML - Laboratory order");
        /// <summary>
        /// ORL - General laboratory order response message to any OML
        /// </summary>
        public static readonly Table0003 O22 = new Table0003("O22", "ORL - General laboratory order response message to any OML", "ORL - General laboratory order response message to any OML");
        /// <summary>
        /// OMI - Imaging order
        /// </summary>
        public static readonly Table0003 O23 = new Table0003("O23", "OMI - Imaging order", "OMI - Imaging order");
        /// <summary>
        /// ORI - Imaging order response message to any OMI
        /// </summary>
        public static readonly Table0003 O24 = new Table0003("O24", "ORI - Imaging order response message to any OMI", "ORI - Imaging order response message to any OMI");
        /// <summary>
        /// RDE - Pharmacy/treatment refill authorization request
        /// </summary>
        public static readonly Table0003 O25 = new Table0003("O25", "RDE - Pharmacy/treatment refill authorization request", "RDE - Pharmacy/treatment refill authorization request");
        /// <summary>
        /// RRE - Pharmacy/Treatment Refill Authorization Acknowledgement
        /// </summary>
        public static readonly Table0003 O26 = new Table0003("O26", "RRE - Pharmacy/Treatment Refill Authorization Acknowledgement", "RRE - Pharmacy/Treatment Refill Authorization Acknowledgement");
        /// <summary>
        /// OMB - Blood product order
        /// </summary>
        public static readonly Table0003 O27 = new Table0003("O27", "OMB - Blood product order", "OMB - Blood product order");
        /// <summary>
        /// ORB - Blood product order acknowledgment
        /// </summary>
        public static readonly Table0003 O28 = new Table0003("O28", "ORB - Blood product order acknowledgment", "ORB - Blood product order acknowledgment");
        /// <summary>
        /// BPS - Blood product dispense status
        /// </summary>
        public static readonly Table0003 O29 = new Table0003("O29", "BPS - Blood product dispense status", "BPS - Blood product dispense status");
        /// <summary>
        /// BRP - Blood product dispense status acknowledgment
        /// </summary>
        public static readonly Table0003 O30 = new Table0003("O30", "BRP - Blood product dispense status acknowledgment", "BRP - Blood product dispense status acknowledgment");
        /// <summary>
        /// BTS - Blood product transfusion/disposition
        /// </summary>
        public static readonly Table0003 O31 = new Table0003("O31", "BTS - Blood product transfusion/disposition", "BTS - Blood product transfusion/disposition");
        /// <summary>
        /// BRT - Blood product transfusion/disposition acknowledgment
        /// </summary>
        public static readonly Table0003 O32 = new Table0003("O32", "BRT - Blood product transfusion/disposition acknowledgment", "BRT - Blood product transfusion/disposition acknowledgment");
        /// <summary>
        /// OML - Laboratory order for multiple orders related to a single specimen
        /// </summary>
        public static readonly Table0003 O33 = new Table0003("O33", "OML - Laboratory order for multiple orders related to a single specimen", "OML - Laboratory order for multiple orders related to a single specimen");
        /// <summary>
        /// ORL - Laboratory order response message to a multiple order related to single specimen OML
        /// </summary>
        public static readonly Table0003 O34 = new Table0003("O34", "ORL - Laboratory order response message to a multiple order related to single specimen OML", "ORL - Laboratory order response message to a multiple order related to single specimen OML");
        /// <summary>
        /// OML - Laboratory order for multiple orders related to a single container of a specimen
        /// </summary>
        public static readonly Table0003 O35 = new Table0003("O35", "OML - Laboratory order for multiple orders related to a single container of a specimen", "OML - Laboratory order for multiple orders related to a single container of a specimen");
        /// <summary>
        /// ORL - Laboratory order response message to a single container of a specimen OML
        /// </summary>
        public static readonly Table0003 O36 = new Table0003("O36", "ORL - Laboratory order response message to a single container of a specimen OML", "ORL - Laboratory order response message to a single container of a specimen OML");
        /// <summary>
        /// OPL - Population/Location-Based Laboratory Order Message
        /// </summary>
        public static readonly Table0003 O37 = new Table0003("O37", "OPL - Population/Location-Based Laboratory Order Message", "OPL - Population/Location-Based Laboratory Order Message");
        /// <summary>
        /// OPR - Population/Location-Based Laboratory Order Acknowledgment Message
        /// </summary>
        public static readonly Table0003 O38 = new Table0003("O38", "OPR - Population/Location-Based Laboratory Order Acknowledgment Message", "OPR - Population/Location-Based Laboratory Order Acknowledgment Message");
        /// <summary>
        /// Specimen shipment centric laboratory order
        /// </summary>
        public static readonly Table0003 O39 = new Table0003("O39", "Specimen shipment centric laboratory order", "Specimen shipment centric laboratory order");
        /// <summary>
        /// Specimen Shipment Centric Laboratory Order Acknowledgment Message
        /// </summary>
        public static readonly Table0003 O40 = new Table0003("O40", "Specimen Shipment Centric Laboratory Order Acknowledgment Message", "Specimen Shipment Centric Laboratory Order Acknowledgment Message");
        /// <summary>
        /// DBC - Create Donor Record Message
        /// </summary>
        public static readonly Table0003 O41 = new Table0003("O41", "DBC - Create Donor Record Message", "DBC - Create Donor Record Message");
        /// <summary>
        /// DBU - Update Donor Record Message
        /// </summary>
        public static readonly Table0003 O42 = new Table0003("O42", "DBU - Update Donor Record Message", "DBU - Update Donor Record Message");
        /// <summary>
        /// General Order Message with Document Payload Acknowledgement Message
        /// </summary>
        public static readonly Table0003 O43 = new Table0003("O43", "General Order Message with Document Payload Acknowledgement Message", "General Order Message with Document Payload Acknowledgement Message");
        /// <summary>
        /// Donor Registration - Minimal Message
        /// </summary>
        public static readonly Table0003 O44 = new Table0003("O44", "Donor Registration - Minimal Message", "Donor Registration - Minimal Message");
        /// <summary>
        /// Donor Eligibility Observations Message
        /// </summary>
        public static readonly Table0003 O45 = new Table0003("O45", "Donor Eligibility Observations Message", "Donor Eligibility Observations Message");
        /// <summary>
        /// Donor Eligiblity Message
        /// </summary>
        public static readonly Table0003 O46 = new Table0003("O46", "Donor Eligiblity Message", "Donor Eligiblity Message");
        /// <summary>
        /// Donor Request to Collect Message
        /// </summary>
        public static readonly Table0003 O47 = new Table0003("O47", "Donor Request to Collect Message", "Donor Request to Collect Message");
        /// <summary>
        /// Donation Procedure Message
        /// </summary>
        public static readonly Table0003 O48 = new Table0003("O48", "Donation Procedure Message", "Donation Procedure Message");
        /// <summary>
        /// O49
        /// </summary>
        public static readonly Table0003 O49 = new Table0003("O49", "O49", "O49");
        /// <summary>
        /// O50
        /// </summary>
        public static readonly Table0003 O50 = new Table0003("O50", "O50", "O50");
        /// <summary>
        /// OSU – Order Status Update
        /// </summary>
        public static readonly Table0003 O51 = new Table0003("O51", "OSU – Order Status Update", "OSU – Order Status Update");
        /// <summary>
        /// OSU – Order Status Update Acknowledgement
        /// </summary>
        public static readonly Table0003 O52 = new Table0003("O52", "OSU – Order Status Update Acknowledgement", "OSU – Order Status Update Acknowledgement");
        /// <summary>
        /// ORL - General Laboratory Order Acknowledgment Message (Patient Optional)
        /// </summary>
        public static readonly Table0003 O53 = new Table0003("O53", "ORL - General Laboratory Order Acknowledgment Message (Patient Optional)", "ORL - General Laboratory Order Acknowledgment Message (Patient Optional)");
        /// <summary>
        /// ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Specimen (Patient Optional)
        /// </summary>
        public static readonly Table0003 O54 = new Table0003("O54", "ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Specimen (Patient Optional)", "ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Specimen (Patient Optional)");
        /// <summary>
        /// ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Container of Specimen (Patient Optional)
        /// </summary>
        public static readonly Table0003 O55 = new Table0003("O55", "ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Container of Specimen (Patient Optional)", "ORL - Laboratory Order Acknowledgment Message – Multiple Order Per Container of Specimen (Patient Optional)");
        /// <summary>
        /// ORL - Specimen Shipment Centric Laboratory Order Acknowledgment Message (Patient Optional)
        /// </summary>
        public static readonly Table0003 O56 = new Table0003("O56", "ORL - Specimen Shipment Centric Laboratory Order Acknowledgment Message (Patient Optional)", "ORL - Specimen Shipment Centric Laboratory Order Acknowledgment Message (Patient Optional)");
        /// <summary>
        /// OMQ- General Order Message with Document Payload
        /// </summary>
        public static readonly Table0003 O57 = new Table0003("O57", "OMQ- General Order Message with Document Payload", "OMQ- General Order Message with Document Payload");
        /// <summary>
        /// ORX - General Order Message with Document Payload Acknowledgement Message
        /// </summary>
        public static readonly Table0003 O58 = new Table0003("O58", "ORX - General Order Message with Document Payload Acknowledgement Message", "ORX - General Order Message with Document Payload Acknowledgement Message");
        /// <summary>
        /// Fulfillment order for work up on a previously communicated result or submitted specimen
        /// </summary>
        public static readonly Table0003 O59 = new Table0003("O59", "Fulfillment order for work up on a previously communicated result or submitted specimen", "Fulfillment order for work up on a previously communicated result or submitted specimen");
        /// <summary>
        /// BAR/ACK - Add patient accounts
        /// </summary>
        public static readonly Table0003 P01 = new Table0003("P01", "BAR/ACK - Add patient accounts", "BAR/ACK - Add patient accounts");
        /// <summary>
        /// BAR/ACK - Purge patient accounts, Löschen der Abrechnungsdaten eines Patientenkontos
        /// </summary>
        public static readonly Table0003 P02 = new Table0003("P02", "BAR/ACK - Purge patient accounts", "Löschen der Abrechnungsdaten eines Patientenkontos");
        /// <summary>
        /// DFT/ACK - Post detail financial transaction, Leistungs- und Abrechnungsinformationen
        /// </summary>
        public static readonly Table0003 P03 = new Table0003("P03", "DFT/ACK - Post detail financial transaction", "Leistungs- und Abrechnungsinformationen");
        /// <summary>
        /// QRY/DSP - Generate bill and A/R statements, Druck und Anzeige von Rechnungen
        /// </summary>
        public static readonly Table0003 P04 = new Table0003("P04", "QRY/DSP - Generate bill and A/R statements", "Druck und Anzeige von Rechnungen");
        /// <summary>
        /// BAR/ACK - Update account, Änderung eines Patientenkontos
        /// </summary>
        public static readonly Table0003 P05 = new Table0003("P05", "BAR/ACK - Update account", "Änderung eines Patientenkontos");
        /// <summary>
        /// BAR/ACK - End account, Abschluß eines Patientenkontos
        /// </summary>
        public static readonly Table0003 P06 = new Table0003("P06", "BAR/ACK - End account", "Abschluß eines Patientenkontos");
        /// <summary>
        /// PEX - Unsolicited initial individual product experience report, unaufgeforderte individueller Produktersterfahrungsbericht
        /// </summary>
        public static readonly Table0003 P07 = new Table0003("P07", "PEX - Unsolicited initial individual product experience report", "unaufgeforderte individueller Produktersterfahrungsbericht");
        /// <summary>
        /// PEX - Unsolicited update individual product experience report, Änderung individueller Produktersterfahrungsbericht
        /// </summary>
        public static readonly Table0003 P08 = new Table0003("P08", "PEX - Unsolicited update individual product experience report", "Änderung individueller Produktersterfahrungsbericht");
        /// <summary>
        /// SUR - Summary product experience report, zusammenfassender Produkterfahrungsbericht
        /// </summary>
        public static readonly Table0003 P09 = new Table0003("P09", "SUR - Summary product experience report", "zusammenfassender Produkterfahrungsbericht");
        /// <summary>
        /// BAR/ACK -Transmit Ambulatory Payment Classification(APC)
        /// </summary>
        public static readonly Table0003 P10 = new Table0003("P10", "BAR/ACK -Transmit Ambulatory Payment Classification(APC)", "BAR/ACK -Transmit Ambulatory Payment Classification(APC)");
        /// <summary>
        /// DFT/ACK - Post Detail Financial Transactions - New
        /// </summary>
        public static readonly Table0003 P11 = new Table0003("P11", "DFT/ACK - Post Detail Financial Transactions - New", "DFT/ACK - Post Detail Financial Transactions - New");
        /// <summary>
        /// BAR/ACK - Update Diagnosis/Procedure
        /// </summary>
        public static readonly Table0003 P12 = new Table0003("P12", "BAR/ACK - Update Diagnosis/Procedure", "BAR/ACK - Update Diagnosis/Procedure");
        /// <summary>
        /// PPR - PC/ problem add, Problem hinzufügen
        /// </summary>
        public static readonly Table0003 PC1 = new Table0003("PC1", "PPR - PC/ problem add", "Problem hinzufügen");
        /// <summary>
        /// PPR - PC/ problem update, Problem ändern
        /// </summary>
        public static readonly Table0003 PC2 = new Table0003("PC2", "PPR - PC/ problem update", "Problem ändern");
        /// <summary>
        /// PPR - PC/ problem delete, Problem löschen
        /// </summary>
        public static readonly Table0003 PC3 = new Table0003("PC3", "PPR - PC/ problem delete", "Problem löschen");
        /// <summary>
        /// QRY - PC/ problem query, Problem abfragen
        /// </summary>
        public static readonly Table0003 PC4 = new Table0003("PC4", "QRY - PC/ problem query", "Problem abfragen");
        /// <summary>
        /// PRR - PC/ problem response, Problem Anfrage beantworten
        /// </summary>
        public static readonly Table0003 PC5 = new Table0003("PC5", "PRR - PC/ problem response", "Problem Anfrage beantworten");
        /// <summary>
        /// PGL - PC/ goal add, Ziel hinzufügen
        /// </summary>
        public static readonly Table0003 PC6 = new Table0003("PC6", "PGL - PC/ goal add", "Ziel hinzufügen");
        /// <summary>
        /// PGL - PC/ goal update, Ziel ändern
        /// </summary>
        public static readonly Table0003 PC7 = new Table0003("PC7", "PGL - PC/ goal update", "Ziel ändern");
        /// <summary>
        /// PGL - PC/ goal delete, Ziel löschen
        /// </summary>
        public static readonly Table0003 PC8 = new Table0003("PC8", "PGL - PC/ goal delete", "Ziel löschen");
        /// <summary>
        /// QRY - PC/ goal query, Ziel abfragen
        /// </summary>
        public static readonly Table0003 PC9 = new Table0003("PC9", "QRY - PC/ goal query", "Ziel abfragen");
        /// <summary>
        /// PPV - PC/ goal response, Ziel Anfrage beantworten
        /// </summary>
        public static readonly Table0003 PCA = new Table0003("PCA", "PPV - PC/ goal response", "Ziel Anfrage beantworten");
        /// <summary>
        /// PPP - PC/ pathway (problem-oriented) add, (problemorientierte) Leitlinie hinzufügen
        /// </summary>
        public static readonly Table0003 PCB = new Table0003("PCB", "PPP - PC/ pathway (problem-oriented) add", "(problemorientierte) Leitlinie hinzufügen");
        /// <summary>
        /// PPP - PC/ pathway (problem-oriented) update, (problemorientierte) Leitlinie ändern
        /// </summary>
        public static readonly Table0003 PCC = new Table0003("PCC", "PPP - PC/ pathway (problem-oriented) update", "(problemorientierte) Leitlinie ändern");
        /// <summary>
        /// PPP - PC/ pathway (problem-oriented) delete, (problemorientierte) Leitlinie löschen
        /// </summary>
        public static readonly Table0003 PCD = new Table0003("PCD", "PPP - PC/ pathway (problem-oriented) delete", "(problemorientierte) Leitlinie löschen");
        /// <summary>
        /// QRY - PC/ pathway (problem-oriented) query, (problemorientierte) Leitlinie abfragen
        /// </summary>
        public static readonly Table0003 PCE = new Table0003("PCE", "QRY - PC/ pathway (problem-oriented) query", "(problemorientierte) Leitlinie abfragen");
        /// <summary>
        /// PTR - PC/ pathway (problem-oriented) query response, (problemorientierte) Leitlinie Anfrage beantworten
        /// </summary>
        public static readonly Table0003 PCF = new Table0003("PCF", "PTR - PC/ pathway (problem-oriented) query response", "(problemorientierte) Leitlinie Anfrage beantworten");
        /// <summary>
        /// PPG - PC/ pathway (goal-oriented) add, (zielorientierte) Leitlinie hinzufügen
        /// </summary>
        public static readonly Table0003 PCG = new Table0003("PCG", "PPG - PC/ pathway (goal-oriented) add", "(zielorientierte) Leitlinie hinzufügen");
        /// <summary>
        /// PPG - PC/ pathway (goal-oriented) update, (zielorientierte) Leitlinie ändern
        /// </summary>
        public static readonly Table0003 PCH = new Table0003("PCH", "PPG - PC/ pathway (goal-oriented) update", "(zielorientierte) Leitlinie ändern");
        /// <summary>
        /// PPG - PC/ pathway (goal-oriented) delete, (zielorientierte) Leitlinie löschen
        /// </summary>
        public static readonly Table0003 PCJ = new Table0003("PCJ", "PPG - PC/ pathway (goal-oriented) delete", "(zielorientierte) Leitlinie löschen");
        /// <summary>
        /// QRY - PC/ pathway (goal-oriented) query, (zielorientierte) Leitlinie abfragen
        /// </summary>
        public static readonly Table0003 PCK = new Table0003("PCK", "QRY - PC/ pathway (goal-oriented) query", "(zielorientierte) Leitlinie abfragen");
        /// <summary>
        /// PPT - PC/ pathway (goal-oriented) query response, (zielorientierte) Leitlinie Anfrage beantworten
        /// </summary>
        public static readonly Table0003 PCL = new Table0003("PCL", "PPT - PC/ pathway (goal-oriented) query response", "(zielorientierte) Leitlinie Anfrage beantworten");
        /// <summary>
        /// QRY/DSR - Query sent for immediate response, Anfrage mit sofortiger Antwort
        /// </summary>
        public static readonly Table0003 Q01 = new Table0003("Q01", "QRY/DSR - Query sent for immediate response", "Anfrage mit sofortiger Antwort");
        /// <summary>
        /// QRY/QCK - Query sent for deferred response, Anfrage mit verzögerter Antwort
        /// </summary>
        public static readonly Table0003 Q02 = new Table0003("Q02", "QRY/QCK - Query sent for deferred response", "Anfrage mit verzögerter Antwort");
        /// <summary>
        /// DSR/ACK - Deferred response to a query, Verzögerte Antwort auf Anfrage
        /// </summary>
        public static readonly Table0003 Q03 = new Table0003("Q03", "DSR/ACK - Deferred response to a query", "Verzögerte Antwort auf Anfrage");
        /// <summary>
        /// EQQ - Embedded query language query, Q04
        /// </summary>
        public static readonly Table0003 Q04 = new Table0003("Q04", "EQQ - Embedded query language query", "Q04");
        /// <summary>
        /// UDM/ACK - Unsolicited display update message, Sofortige Bildschirmanzeige (Eilmeldung)
        /// </summary>
        public static readonly Table0003 Q05 = new Table0003("Q05", "UDM/ACK - Unsolicited display update message", "Sofortige Bildschirmanzeige (Eilmeldung)");
        /// <summary>
        /// OSQ/OSR - Query for order status, Abfrage des Auftragsstatus
        /// </summary>
        public static readonly Table0003 Q06 = new Table0003("Q06", "OSQ/OSR - Query for order status", "Abfrage des Auftragsstatus");
        /// <summary>
        /// VQQ - Virtual table query, Q07
        /// </summary>
        public static readonly Table0003 Q07 = new Table0003("Q07", "VQQ - Virtual table query", "Q07");
        /// <summary>
        /// SPQ - Stored procedure request, Q08
        /// </summary>
        public static readonly Table0003 Q08 = new Table0003("Q08", "SPQ - Stored procedure request", "Q08");
        /// <summary>
        /// RQQ - event replay query, Q09
        /// </summary>
        public static readonly Table0003 Q09 = new Table0003("Q09", "RQQ - event replay query", "Q09");
        /// <summary>
        /// QBP - Query by parameter requesting an RSP segment pattern response
        /// </summary>
        public static readonly Table0003 Q11 = new Table0003("Q11", "QBP - Query by parameter requesting an RSP segment pattern response", "QBP - Query by parameter requesting an RSP segment pattern response");
        /// <summary>
        /// QBP - Query by parameter requesting an RTB - tabular response
        /// </summary>
        public static readonly Table0003 Q13 = new Table0003("Q13", "QBP - Query by parameter requesting an RTB - tabular response", "QBP - Query by parameter requesting an RTB - tabular response");
        /// <summary>
        /// QBP - Query by parameter requesting an RDY display response
        /// </summary>
        public static readonly Table0003 Q15 = new Table0003("Q15", "QBP - Query by parameter requesting an RDY display response", "QBP - Query by parameter requesting an RDY display response");
        /// <summary>
        /// QSB - Create subscription
        /// </summary>
        public static readonly Table0003 Q16 = new Table0003("Q16", "QSB - Create subscription", "QSB - Create subscription");
        /// <summary>
        /// QVR - Query for previous events
        /// </summary>
        public static readonly Table0003 Q17 = new Table0003("Q17", "QVR - Query for previous events", "QVR - Query for previous events");
        /// <summary>
        /// QBP - Get person demographics
        /// </summary>
        public static readonly Table0003 Q21 = new Table0003("Q21", "QBP - Get person demographics", "QBP - Get person demographics");
        /// <summary>
        /// QBP - Find candidates
        /// </summary>
        public static readonly Table0003 Q22 = new Table0003("Q22", "QBP - Find candidates", "QBP - Find candidates");
        /// <summary>
        /// QBP - Get corresponding identifiers
        /// </summary>
        public static readonly Table0003 Q23 = new Table0003("Q23", "QBP - Get corresponding identifiers", "QBP - Get corresponding identifiers");
        /// <summary>
        /// QBP - Allocate identifiers
        /// </summary>
        public static readonly Table0003 Q24 = new Table0003("Q24", "QBP - Allocate identifiers", "QBP - Allocate identifiers");
        /// <summary>
        /// QBP - Personnel Information by Segment Query
        /// </summary>
        public static readonly Table0003 Q25 = new Table0003("Q25", "QBP - Personnel Information by Segment Query", "QBP - Personnel Information by Segment Query");
        /// <summary>
        /// ROR - Pharmacy/treatment order response
        /// </summary>
        public static readonly Table0003 Q26 = new Table0003("Q26", "ROR - Pharmacy/treatment order response", "ROR - Pharmacy/treatment order response");
        /// <summary>
        /// RAR - Pharmacy/treatment administration information
        /// </summary>
        public static readonly Table0003 Q27 = new Table0003("Q27", "RAR - Pharmacy/treatment administration information", "RAR - Pharmacy/treatment administration information");
        /// <summary>
        /// RDR - Pharmacy/treatment dispense information
        /// </summary>
        public static readonly Table0003 Q28 = new Table0003("Q28", "RDR - Pharmacy/treatment dispense information", "RDR - Pharmacy/treatment dispense information");
        /// <summary>
        /// RER - Pharmacy/treatment encoded order information
        /// </summary>
        public static readonly Table0003 Q29 = new Table0003("Q29", "RER - Pharmacy/treatment encoded order information", "RER - Pharmacy/treatment encoded order information");
        /// <summary>
        /// RGR - Pharmacy/treatment dose information
        /// </summary>
        public static readonly Table0003 Q30 = new Table0003("Q30", "RGR - Pharmacy/treatment dose information", "RGR - Pharmacy/treatment dose information");
        /// <summary>
        /// QBP Query Dispense history
        /// </summary>
        public static readonly Table0003 Q31 = new Table0003("Q31", "QBP Query Dispense history", "QBP Query Dispense history");
        /// <summary>
        /// Find Candidates including Visit Information
        /// </summary>
        public static readonly Table0003 Q32 = new Table0003("Q32", "Find Candidates including Visit Information", "Find Candidates including Visit Information");
        /// <summary>
        /// QBP - Get Donor Record Candidates
        /// </summary>
        public static readonly Table0003 Q33 = new Table0003("Q33", "QBP - Get Donor Record Candidates", "QBP - Get Donor Record Candidates");
        /// <summary>
        /// QBP - Get Donor Record
        /// </summary>
        public static readonly Table0003 Q34 = new Table0003("Q34", "QBP - Get Donor Record", "QBP - Get Donor Record");
        /// <summary>
        /// ORU/ACK - Unsolicited transmission of an observation message
        /// </summary>
        public static readonly Table0003 R01 = new Table0003("R01", "ORU/ACK - Unsolicited transmission of an observation message", "ORU/ACK - Unsolicited transmission of an observation message");
        /// <summary>
        /// QRY - Query for results of observation, Anfrage nach Untersuchungsergebnis
        /// </summary>
        public static readonly Table0003 R02 = new Table0003("R02", "QRY - Query for results of observation", "Anfrage nach Untersuchungsergebnis");
        /// <summary>
        /// QRY/DSR Display-oriented results, query/unsol. update (for backward compatibility only) (Replaced by Q05), Anzeigeorientiertes Ergebnis
        /// </summary>
        public static readonly Table0003 R03 = new Table0003("R03", "QRY/DSR Display-oriented results, query/unsol. update (for backward compatibility only) (Replaced by Q05)", "Anzeigeorientiertes Ergebnis");
        /// <summary>
        /// ORF - Response to query; transmission of requested observation, Antwort auf Anfrage / Übermittlung eines angeforderten Ergebnisses
        /// </summary>
        public static readonly Table0003 R04 = new Table0003("R04", "ORF - Response to query; transmission of requested observation", "Antwort auf Anfrage / Übermittlung eines angeforderten Ergebnisses");
        /// <summary>
        /// EDR - Enhanced Display Response
        /// </summary>
        public static readonly Table0003 R07 = new Table0003("R07", "EDR - Enhanced Display Response", "EDR - Enhanced Display Response");
        /// <summary>
        /// TBR - Tabular Data Response
        /// </summary>
        public static readonly Table0003 R08 = new Table0003("R08", "TBR - Tabular Data Response", "TBR - Tabular Data Response");
        /// <summary>
        /// ERP - Event Replay Response
        /// </summary>
        public static readonly Table0003 R09 = new Table0003("R09", "ERP - Event Replay Response", "ERP - Event Replay Response");
        /// <summary>
        /// OUL - Unsolicited laboratory observation
        /// </summary>
        public static readonly Table0003 R21 = new Table0003("R21", "OUL - Unsolicited laboratory observation", "OUL - Unsolicited laboratory observation");
        /// <summary>
        /// OUL - Unsolicited Specimen Oriented Observation Message
        /// </summary>
        public static readonly Table0003 R22 = new Table0003("R22", "OUL - Unsolicited Specimen Oriented Observation Message", "OUL - Unsolicited Specimen Oriented Observation Message");
        /// <summary>
        /// OUL - Unsolicited Specimen Container Oriented Observation Message
        /// </summary>
        public static readonly Table0003 R23 = new Table0003("R23", "OUL - Unsolicited Specimen Container Oriented Observation Message", "OUL - Unsolicited Specimen Container Oriented Observation Message");
        /// <summary>
        /// OUL - Unsolicited Order Oriented Observation Message
        /// </summary>
        public static readonly Table0003 R24 = new Table0003("R24", "OUL - Unsolicited Order Oriented Observation Message", "OUL - Unsolicited Order Oriented Observation Message");
        /// <summary>
        /// OPU - Unsolicited Population/Location-Based Laboratory Observation Message
        /// </summary>
        public static readonly Table0003 R25 = new Table0003("R25", "OPU - Unsolicited Population/Location-Based Laboratory Observation Message", "OPU - Unsolicited Population/Location-Based Laboratory Observation Message");
        /// <summary>
        /// OSM - Unsolicited Specimen Shipment Manifest Message
        /// </summary>
        public static readonly Table0003 R26 = new Table0003("R26", "OSM - Unsolicited Specimen Shipment Manifest Message", "OSM - Unsolicited Specimen Shipment Manifest Message");
        /// <summary>
        /// ORU - Unsolicited Point-Of-Care Observation Message Without Existing Order - Place An Order
        /// </summary>
        public static readonly Table0003 R30 = new Table0003("R30", "ORU - Unsolicited Point-Of-Care Observation Message Without Existing Order - Place An Order", "ORU - Unsolicited Point-Of-Care Observation Message Without Existing Order - Place An Order");
        /// <summary>
        /// ORU - Unsolicited New Point-Of-Care Observation Message - Search For An Order
        /// </summary>
        public static readonly Table0003 R31 = new Table0003("R31", "ORU - Unsolicited New Point-Of-Care Observation Message - Search For An Order", "ORU - Unsolicited New Point-Of-Care Observation Message - Search For An Order");
        /// <summary>
        /// ORU - Unsolicited Pre-Ordered Point-Of-Care Observation
        /// </summary>
        public static readonly Table0003 R32 = new Table0003("R32", "ORU - Unsolicited Pre-Ordered Point-Of-Care Observation", "ORU - Unsolicited Pre-Ordered Point-Of-Care Observation");
        /// <summary>
        /// ORA - Observation Report Acknowledgement
        /// </summary>
        public static readonly Table0003 R33 = new Table0003("R33", "ORA - Observation Report Acknowledgement", "ORA - Observation Report Acknowledgement");
        /// <summary>
        /// ORU - Unsolicited Report Alarm
        /// </summary>
        public static readonly Table0003 R40 = new Table0003("R40", "ORU - Unsolicited Report Alarm", "ORU - Unsolicited Report Alarm");
        /// <summary>
        /// Observation Report Alert Acknowledgement
        /// </summary>
        public static readonly Table0003 R41 = new Table0003("R41", "Observation Report Alert Acknowledgement", "Observation Report Alert Acknowledgement");
        /// <summary>
        /// ORU – Unsolicited Device Event Observation Message
        /// </summary>
        public static readonly Table0003 R42 = new Table0003("R42", "ORU – Unsolicited Device Event Observation Message", "ORU – Unsolicited Device Event Observation Message");
        /// <summary>
        /// ORU – Unsolicited Patient-Device Association Observation Message
        /// </summary>
        public static readonly Table0003 R43 = new Table0003("R43", "ORU – Unsolicited Patient-Device Association Observation Message", "ORU – Unsolicited Patient-Device Association Observation Message");
        /// <summary>
        /// ROR - Pharmacy prescription order query response, ROR - Pharmacy prescription order query response
        /// </summary>
        public static readonly Table0003 ROR = new Table0003("ROR", "ROR - Pharmacy prescription order query response", "ROR - Pharmacy prescription order query response");
        /// <summary>
        /// SRM/SRR - Request new appointment booking, Terminanforderung
        /// </summary>
        public static readonly Table0003 S01 = new Table0003("S01", "SRM/SRR - Request new appointment booking", "Terminanforderung");
        /// <summary>
        /// SRM/SRR - Request appointment rescheduling, Anforderung für Terminverschiebung
        /// </summary>
        public static readonly Table0003 S02 = new Table0003("S02", "SRM/SRR - Request appointment rescheduling", "Anforderung für Terminverschiebung");
        /// <summary>
        /// SRM/SRR - Request appointment modification, Anforderung für inhaltliche Terminänderung
        /// </summary>
        public static readonly Table0003 S03 = new Table0003("S03", "SRM/SRR - Request appointment modification", "Anforderung für inhaltliche Terminänderung");
        /// <summary>
        /// SRM/SRR - Request appointment cancellation, Absage eines Termins
        /// </summary>
        public static readonly Table0003 S04 = new Table0003("S04", "SRM/SRR - Request appointment cancellation", "Absage eines Termins");
        /// <summary>
        /// SRM/SRR - Request appointment discontinuation, Aussetzung des aktuellen oder weiterer Termine
        /// </summary>
        public static readonly Table0003 S05 = new Table0003("S05", "SRM/SRR - Request appointment discontinuation", "Aussetzung des aktuellen oder weiterer Termine");
        /// <summary>
        /// SRM/SRR - Request appointment deletion, Stornierung eines Termins
        /// </summary>
        public static readonly Table0003 S06 = new Table0003("S06", "SRM/SRR - Request appointment deletion", "Stornierung eines Termins");
        /// <summary>
        /// SRM/SRR - Request addition of service/resource on appointment, Anforderung zusätzlicher Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S07 = new Table0003("S07", "SRM/SRR - Request addition of service/resource on appointment", "Anforderung zusätzlicher Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SRM/SRR - Request modification of service/resource on appointment, Änderungsanforderung für zusätzliche Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S08 = new Table0003("S08", "SRM/SRR - Request modification of service/resource on appointment", "Änderungsanforderung für zusätzliche Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SRM/SRR - Request cancellation of service/resource on appointment
        /// </summary>
        public static readonly Table0003 S09 = new Table0003("S09", "SRM/SRR - Request cancellation of service/resource on appointment", "SRM/SRR - Request cancellation of service/resource on appointment");
        /// <summary>
        /// SRM/SRR - Request discontinuation of service/resource on appointment, Aussetzung für zusätzliche Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S10 = new Table0003("S10", "SRM/SRR - Request discontinuation of service/resource on appointment", "Aussetzung für zusätzliche Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SRM/SRR - Request deletion of service/resource on appointment, Stornierung für zusätzliche Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S11 = new Table0003("S11", "SRM/SRR - Request deletion of service/resource on appointment", "Stornierung für zusätzliche Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SIU/ACK - Notification of new appointment booking, Benachrichtigung über Terminvergabe
        /// </summary>
        public static readonly Table0003 S12 = new Table0003("S12", "SIU/ACK - Notification of new appointment booking", "Benachrichtigung über Terminvergabe");
        /// <summary>
        /// SIU/ACK - Notification of appointment rescheduling, Benachrichtigung für Terminverschiebung
        /// </summary>
        public static readonly Table0003 S13 = new Table0003("S13", "SIU/ACK - Notification of appointment rescheduling", "Benachrichtigung für Terminverschiebung");
        /// <summary>
        /// SIU/ACK - Notification of appointment modification, Benachrichtigung für inhaltliche Terminänderung
        /// </summary>
        public static readonly Table0003 S14 = new Table0003("S14", "SIU/ACK - Notification of appointment modification", "Benachrichtigung für inhaltliche Terminänderung");
        /// <summary>
        /// SIU/ACK - Notification of appointment cancellation, Benachrichtigung über Terminabsage
        /// </summary>
        public static readonly Table0003 S15 = new Table0003("S15", "SIU/ACK - Notification of appointment cancellation", "Benachrichtigung über Terminabsage");
        /// <summary>
        /// SIU/ACK - Notification of appointment discontinuation, Benachrichtigung über Aussetzung des aktuellen oder weiterer Termine
        /// </summary>
        public static readonly Table0003 S16 = new Table0003("S16", "SIU/ACK - Notification of appointment discontinuation", "Benachrichtigung über Aussetzung des aktuellen oder weiterer Termine");
        /// <summary>
        /// SIU/ACK - Notification of appointment deletion, Benachrichtigung über Stornierung eines Termins
        /// </summary>
        public static readonly Table0003 S17 = new Table0003("S17", "SIU/ACK - Notification of appointment deletion", "Benachrichtigung über Stornierung eines Termins");
        /// <summary>
        /// SIU/ACK - Notification of addition of service/resource on appointment, Benachrichtigung über zusätzlicher Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S18 = new Table0003("S18", "SIU/ACK - Notification of addition of service/resource on appointment", "Benachrichtigung über zusätzlicher Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SIU/ACK - Notification of modification of service/resource on appointment, Änderungsbenachrichtigung f.zusätzl. Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S19 = new Table0003("S19", "SIU/ACK - Notification of modification of service/resource on appointment", "Änderungsbenachrichtigung f.zusätzl. Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SIU/ACK - Notification of cancellation of service/resource on appointment, Benachrichtigung f. zusätzliche Leistungen/Voraussetzungen zu einem Terminabsage
        /// </summary>
        public static readonly Table0003 S20 = new Table0003("S20", "SIU/ACK - Notification of cancellation of service/resource on appointment", "Benachrichtigung f. zusätzliche Leistungen/Voraussetzungen zu einem Terminabsage");
        /// <summary>
        /// SIU/ACK - Notification of discontinuation of service/resource on appointment, Benachrichtigung über Aussetzung für zusätzliche Leistungen/Voraussetzungen
        /// </summary>
        public static readonly Table0003 S21 = new Table0003("S21", "SIU/ACK - Notification of discontinuation of service/resource on appointment", "Benachrichtigung über Aussetzung für zusätzliche Leistungen/Voraussetzungen");
        /// <summary>
        /// SIU/ACK - Notification of deletion of service/resource on appointment, Benachrichtigung Stornierg.f.zusätzl.Leistungen/Voraussetzungen zu einem Termin
        /// </summary>
        public static readonly Table0003 S22 = new Table0003("S22", "SIU/ACK - Notification of deletion of service/resource on appointment", "Benachrichtigung Stornierg.f.zusätzl.Leistungen/Voraussetzungen zu einem Termin");
        /// <summary>
        /// SIU/ACK - Notification of blocked schedule time slot(s), Benachrichtigung über nicht verfügbare Zeitbereiche
        /// </summary>
        public static readonly Table0003 S23 = new Table0003("S23", "SIU/ACK - Notification of blocked schedule time slot(s)", "Benachrichtigung über nicht verfügbare Zeitbereiche");
        /// <summary>
        /// SIU/ACK - Notification of opened ("unblocked") schedule time slot(s), Benachrichtigung über (wieder) verfügbare Zeitbereiche
        /// </summary>
        public static readonly Table0003 S24 = new Table0003("S24", "SIU/ACK - Notification of opened (\"unblocked\") schedule time slot(s)", "Benachrichtigung über (wieder) verfügbare Zeitbereiche");
        /// <summary>
        /// SQM/SQR - Schedule query message and response, Anfrage nach Zeitplaninformation
        /// </summary>
        public static readonly Table0003 S25 = new Table0003("S25", "SQM/SQR - Schedule query message and response", "Anfrage nach Zeitplaninformation");
        /// <summary>
        /// SIU/ACK Notification that patient did not show up for schedule appointment, Benachrichtigung über Nichterscheinen eines Patienten
        /// </summary>
        public static readonly Table0003 S26 = new Table0003("S26", "SIU/ACK Notification that patient did not show up for schedule appointment", "Benachrichtigung über Nichterscheinen eines Patienten");
        /// <summary>
        /// SIU/ACK - Broadcast Notification of Scheduled Appointments
        /// </summary>
        public static readonly Table0003 S27 = new Table0003("S27", "SIU/ACK - Broadcast Notification of Scheduled Appointments", "SIU/ACK - Broadcast Notification of Scheduled Appointments");
        /// <summary>
        /// SLR/SLS - Request new sterilization lot
        /// </summary>
        public static readonly Table0003 S28 = new Table0003("S28", "SLR/SLS - Request new sterilization lot", "SLR/SLS - Request new sterilization lot");
        /// <summary>
        /// SLR/SLS - Request Sterilization lot deletion
        /// </summary>
        public static readonly Table0003 S29 = new Table0003("S29", "SLR/SLS - Request Sterilization lot deletion", "SLR/SLS - Request Sterilization lot deletion");
        /// <summary>
        /// STI/STS - Request item
        /// </summary>
        public static readonly Table0003 S30 = new Table0003("S30", "STI/STS - Request item", "STI/STS - Request item");
        /// <summary>
        /// SDR/SDS - Request anti-microbial device data
        /// </summary>
        public static readonly Table0003 S31 = new Table0003("S31", "SDR/SDS - Request anti-microbial device data", "SDR/SDS - Request anti-microbial device data");
        /// <summary>
        /// SMD/SMS - Request anti-microbial device cycle data
        /// </summary>
        public static readonly Table0003 S32 = new Table0003("S32", "SMD/SMS - Request anti-microbial device cycle data", "SMD/SMS - Request anti-microbial device cycle data");
        /// <summary>
        /// STC/ACK - Notification of sterilization configuration
        /// </summary>
        public static readonly Table0003 S33 = new Table0003("S33", "STC/ACK - Notification of sterilization configuration", "STC/ACK - Notification of sterilization configuration");
        /// <summary>
        /// SLN/ACK - Notification of sterilization lot
        /// </summary>
        public static readonly Table0003 S34 = new Table0003("S34", "SLN/ACK - Notification of sterilization lot", "SLN/ACK - Notification of sterilization lot");
        /// <summary>
        /// SLN/ACK - Notification of sterilization lot deletion
        /// </summary>
        public static readonly Table0003 S35 = new Table0003("S35", "SLN/ACK - Notification of sterilization lot deletion", "SLN/ACK - Notification of sterilization lot deletion");
        /// <summary>
        /// SDN/ACK - Notification of anti-microbial device data
        /// </summary>
        public static readonly Table0003 S36 = new Table0003("S36", "SDN/ACK - Notification of anti-microbial device data", "SDN/ACK - Notification of anti-microbial device data");
        /// <summary>
        /// SCN/ACK - Notification of anti-microbial device cycle data
        /// </summary>
        public static readonly Table0003 S37 = new Table0003("S37", "SCN/ACK - Notification of anti-microbial device cycle data", "SCN/ACK - Notification of anti-microbial device cycle data");
        /// <summary>
        /// Describes the event before specimen collection, when containers have been prepared
        /// </summary>
        public static readonly Table0003 S38 = new Table0003("S38", "Describes the event before specimen collection, when containers have been prepared", "Describes the event before specimen collection, when containers have been prepared");
        /// <summary>
        /// Describes the event when specimen collection was successful
        /// </summary>
        public static readonly Table0003 S39 = new Table0003("S39", "Describes the event when specimen collection was successful", "Describes the event when specimen collection was successful");
        /// <summary>
        /// Describes the event when specimen collection was not successful and provides a means to document the reason
        /// </summary>
        public static readonly Table0003 S40 = new Table0003("S40", "Describes the event when specimen collection was not successful and provides a means to document the reason", "Describes the event when specimen collection was not successful and provides a means to document the reason");
        /// <summary>
        /// Describes the event when a specimen has been moved from a location
        /// </summary>
        public static readonly Table0003 S41 = new Table0003("S41", "Describes the event when a specimen has been moved from a location", "Describes the event when a specimen has been moved from a location");
        /// <summary>
        /// Describes the event when a specimen has been moved to a location
        /// </summary>
        public static readonly Table0003 S42 = new Table0003("S42", "Describes the event when a specimen has been moved to a location", "Describes the event when a specimen has been moved to a location");
        /// <summary>
        /// Describes the event when a specimen has been accepted on the receiver side of a specimen movement
        /// </summary>
        public static readonly Table0003 S43 = new Table0003("S43", "Describes the event when a specimen has been accepted on the receiver side of a specimen movement", "Describes the event when a specimen has been accepted on the receiver side of a specimen movement");
        /// <summary>
        /// Describes the event when a specimen has been rejected by the receiver side of a specimen movement
        /// </summary>
        public static readonly Table0003 S44 = new Table0003("S44", "Describes the event when a specimen has been rejected by the receiver side of a specimen movement", "Describes the event when a specimen has been rejected by the receiver side of a specimen movement");
        /// <summary>
        /// Describes the event when a specimen has been assigned an identifier
        /// </summary>
        public static readonly Table0003 S45 = new Table0003("S45", "Describes the event when a specimen has been assigned an identifier", "Describes the event when a specimen has been assigned an identifier");
        /// <summary>
        /// Describes the event when a specimen identifier has been removed to anonymize it
        /// </summary>
        public static readonly Table0003 S46 = new Table0003("S46", "Describes the event when a specimen identifier has been removed to anonymize it", "Describes the event when a specimen identifier has been removed to anonymize it");
        /// <summary>
        /// Describes the event when a specimen has been moved into storage
        /// </summary>
        public static readonly Table0003 S47 = new Table0003("S47", "Describes the event when a specimen has been moved into storage", "Describes the event when a specimen has been moved into storage");
        /// <summary>
        /// Describes the event when a specimen has been moved out of storage
        /// </summary>
        public static readonly Table0003 S48 = new Table0003("S48", "Describes the event when a specimen has been moved out of storage", "Describes the event when a specimen has been moved out of storage");
        /// <summary>
        /// Describes the event when a specimen has been permanently disposed of
        /// </summary>
        public static readonly Table0003 S49 = new Table0003("S49", "Describes the event when a specimen has been permanently disposed of", "Describes the event when a specimen has been permanently disposed of");
        /// <summary>
        /// Describes the event when one or more specimen(s) has(ve) been created from one or more specimen(s)
        /// </summary>
        public static readonly Table0003 S50 = new Table0003("S50", "Describes the event when one or more specimen(s) has(ve) been created from one or more specimen(s)", "Describes the event when one or more specimen(s) has(ve) been created from one or more specimen(s)");
        /// <summary>
        /// Describes the event when a specimen has been successfully processed without producing any child specimen(s)
        /// </summary>
        public static readonly Table0003 S51 = new Table0003("S51", "Describes the event when a specimen has been successfully processed without producing any child specimen(s)", "Describes the event when a specimen has been successfully processed without producing any child specimen(s)");
        /// <summary>
        /// Describes the event when a specimen could not be successfully processed and provides a means to document the reason
        /// </summary>
        public static readonly Table0003 S52 = new Table0003("S52", "Describes the event when a specimen could not be successfully processed and provides a means to document the reason", "Describes the event when a specimen could not be successfully processed and provides a means to document the reason");
        /// <summary>
        /// MDM/ACK - Original document notification, Benachrichtigung über die Neuanlage eines Dokuments ohne Inhalt
        /// </summary>
        public static readonly Table0003 T01 = new Table0003("T01", "MDM/ACK - Original document notification", "Benachrichtigung über die Neuanlage eines Dokuments ohne Inhalt");
        /// <summary>
        /// MDM/ACK - Original document notification and content, Benachrichtigung über die Neuanlage eines Dokuments mit Inhaltsübermittlung
        /// </summary>
        public static readonly Table0003 T02 = new Table0003("T02", "MDM/ACK - Original document notification and content", "Benachrichtigung über die Neuanlage eines Dokuments mit Inhaltsübermittlung");
        /// <summary>
        /// MDM/ACK - Document status change notification, Benachrichtigung über die Statusänderung eines Dokuments (ohne Inhalt)
        /// </summary>
        public static readonly Table0003 T03 = new Table0003("T03", "MDM/ACK - Document status change notification", "Benachrichtigung über die Statusänderung eines Dokuments (ohne Inhalt)");
        /// <summary>
        /// MDM/ACK - Document status change notification and content, Benachrichtigung über die Statusänderung eines Dokuments (mit Inhalt)
        /// </summary>
        public static readonly Table0003 T04 = new Table0003("T04", "MDM/ACK - Document status change notification and content", "Benachrichtigung über die Statusänderung eines Dokuments (mit Inhalt)");
        /// <summary>
        /// MDM/ACK - Document addendum notification, Benachrichtigung über die Ergänzung eines Dokuments (ohne Inhalt)
        /// </summary>
        public static readonly Table0003 T05 = new Table0003("T05", "MDM/ACK - Document addendum notification", "Benachrichtigung über die Ergänzung eines Dokuments (ohne Inhalt)");
        /// <summary>
        /// MDM/ACK - Document addendum notification and content, Benachrichtigung über die Ergänzung eines Dokuments (mit Inhalt)
        /// </summary>
        public static readonly Table0003 T06 = new Table0003("T06", "MDM/ACK - Document addendum notification and content", "Benachrichtigung über die Ergänzung eines Dokuments (mit Inhalt)");
        /// <summary>
        /// MDM/ACK - Document edit notification, Benachrichtigung über die Änderung eines Dokuments (ohne Inhalt)
        /// </summary>
        public static readonly Table0003 T07 = new Table0003("T07", "MDM/ACK - Document edit notification", "Benachrichtigung über die Änderung eines Dokuments (ohne Inhalt)");
        /// <summary>
        /// MDM/ACK - Document edit notification and content, Benachrichtigung über die Änderung eines Dokuments (mit Inhalt)
        /// </summary>
        public static readonly Table0003 T08 = new Table0003("T08", "MDM/ACK - Document edit notification and content", "Benachrichtigung über die Änderung eines Dokuments (mit Inhalt)");
        /// <summary>
        /// MDM/ACK - Document replacement notification, Benachrichtigung über den Austausch eines Dokuments (ohne Inhalt)
        /// </summary>
        public static readonly Table0003 T09 = new Table0003("T09", "MDM/ACK - Document replacement notification", "Benachrichtigung über den Austausch eines Dokuments (ohne Inhalt)");
        /// <summary>
        /// MDM/ACK - Document replacement notification and content, Benachrichtigung über den Austausch eines Dokuments (mit Inhalt)
        /// </summary>
        public static readonly Table0003 T10 = new Table0003("T10", "MDM/ACK - Document replacement notification and content", "Benachrichtigung über den Austausch eines Dokuments (mit Inhalt)");
        /// <summary>
        /// MDM/ACK - Document cancel notification, Benachrichtigung über die Löschung eines Dokuments
        /// </summary>
        public static readonly Table0003 T11 = new Table0003("T11", "MDM/ACK - Document cancel notification", "Benachrichtigung über die Löschung eines Dokuments");
        /// <summary>
        /// QRY/DOC - Document query, Dokumentanfrage
        /// </summary>
        public static readonly Table0003 T12 = new Table0003("T12", "QRY/DOC - Document query", "Dokumentanfrage");
        /// <summary>
        /// ESU/ACK - Automated equipment status update
        /// </summary>
        public static readonly Table0003 U01 = new Table0003("U01", "ESU/ACK - Automated equipment status update", "ESU/ACK - Automated equipment status update");
        /// <summary>
        /// ESR/ACK - Automated equipment status request
        /// </summary>
        public static readonly Table0003 U02 = new Table0003("U02", "ESR/ACK - Automated equipment status request", "ESR/ACK - Automated equipment status request");
        /// <summary>
        /// SSU/ACK - Specimen status update
        /// </summary>
        public static readonly Table0003 U03 = new Table0003("U03", "SSU/ACK - Specimen status update", "SSU/ACK - Specimen status update");
        /// <summary>
        /// SSR/ACK - specimen status request
        /// </summary>
        public static readonly Table0003 U04 = new Table0003("U04", "SSR/ACK - specimen status request", "SSR/ACK - specimen status request");
        /// <summary>
        /// INU/ACK - Automated equipment inventory update
        /// </summary>
        public static readonly Table0003 U05 = new Table0003("U05", "INU/ACK - Automated equipment inventory update", "INU/ACK - Automated equipment inventory update");
        /// <summary>
        /// INR/ACK - Automated equipment inventory request
        /// </summary>
        public static readonly Table0003 U06 = new Table0003("U06", "INR/ACK - Automated equipment inventory request", "INR/ACK - Automated equipment inventory request");
        /// <summary>
        /// EAC/ACK - Automated equipment command
        /// </summary>
        public static readonly Table0003 U07 = new Table0003("U07", "EAC/ACK - Automated equipment command", "EAC/ACK - Automated equipment command");
        /// <summary>
        /// EAR/ACK - Automated equipment response
        /// </summary>
        public static readonly Table0003 U08 = new Table0003("U08", "EAR/ACK - Automated equipment response", "EAR/ACK - Automated equipment response");
        /// <summary>
        /// EAN/ACK - Automated equipment notification
        /// </summary>
        public static readonly Table0003 U09 = new Table0003("U09", "EAN/ACK - Automated equipment notification", "EAN/ACK - Automated equipment notification");
        /// <summary>
        /// TCU/ACK - Automated equipment test code settings update
        /// </summary>
        public static readonly Table0003 U10 = new Table0003("U10", "TCU/ACK - Automated equipment test code settings update", "TCU/ACK - Automated equipment test code settings update");
        /// <summary>
        /// TCR/ACK - Automated equipment test code settings request
        /// </summary>
        public static readonly Table0003 U11 = new Table0003("U11", "TCR/ACK - Automated equipment test code settings request", "TCR/ACK - Automated equipment test code settings request");
        /// <summary>
        /// LSU/ACK - Automated equipment log/service update
        /// </summary>
        public static readonly Table0003 U12 = new Table0003("U12", "LSU/ACK - Automated equipment log/service update", "LSU/ACK - Automated equipment log/service update");
        /// <summary>
        /// LSR/ACK - Automated equipment log/service request
        /// </summary>
        public static readonly Table0003 U13 = new Table0003("U13", "LSR/ACK - Automated equipment log/service request", "LSR/ACK - Automated equipment log/service request");
        /// <summary>
        /// U14
        /// </summary>
        public static readonly Table0003 U14 = new Table0003("U14", "U14", "U14");
        /// <summary>
        /// VXQ - Query for vaccination record, Anfrage nach Impfstatus eines Patienten
        /// </summary>
        public static readonly Table0003 V01 = new Table0003("V01", "VXQ - Query for vaccination record", "Anfrage nach Impfstatus eines Patienten");
        /// <summary>
        /// VXX - Response to vaccination query returning multiple PID matches, Antwort auf Impfstatusanfrage bei nicht-eindeutiger Patienten-ID
        /// </summary>
        public static readonly Table0003 V02 = new Table0003("V02", "VXX - Response to vaccination query returning multiple PID matches", "Antwort auf Impfstatusanfrage bei nicht-eindeutiger Patienten-ID");
        /// <summary>
        /// VXR - Vaccination record response, Antwort auf Impfstatusanfrage zu einem Patienten
        /// </summary>
        public static readonly Table0003 V03 = new Table0003("V03", "VXR - Vaccination record response", "Antwort auf Impfstatusanfrage zu einem Patienten");
        /// <summary>
        /// VXU - Unsolicited vaccination record update, unaufgeforderte Änderung zu dem Impfstatus eines Patienten
        /// </summary>
        public static readonly Table0003 V04 = new Table0003("V04", "VXU - Unsolicited vaccination record update", "unaufgeforderte Änderung zu dem Impfstatus eines Patienten");
        /// <summary>
        /// MFQ/MFR - Master files query (use event same as asking for e.g., M05 - location), allgemeine Stammdatenanfrage
        /// </summary>
        public static readonly Table0003 Varies = new Table0003("Varies", "MFQ/MFR - Master files query (use event same as asking for e.g., M05 - location)", "allgemeine Stammdatenanfrage");
        /// <summary>
        /// ORU - Waveform result, unsolicited transmission of requested information, unaufgeforderte Übermittlung von Signaldaten
        /// </summary>
        public static readonly Table0003 W01 = new Table0003("W01", "ORU - Waveform result, unsolicited transmission of requested information", "unaufgeforderte Übermittlung von Signaldaten");
        /// <summary>
        /// QRF - Waveform result, response to query, angeforderte Übermittlung von Signaldaten
        /// </summary>
        public static readonly Table0003 W02 = new Table0003("W02", "QRF - Waveform result, response to query", "angeforderte Übermittlung von Signaldaten");
    }
}
