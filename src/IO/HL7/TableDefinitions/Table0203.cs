using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0203: Identifier type
    /// </summary>
    public class Table0203
    {
        /// <summary>
        /// Declared first on purpose. Each entry below adds itself to this list while the type
        /// initializer runs, so moving the list below them would leave it unset at that point.
        /// </summary>
        public static readonly List<Table0203> List = new();

        /// <summary>
        /// The identifier type code. Codes are unique among the entries shown, but nothing enforces
        /// that.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// Descriptions are not unique here. SAMN and SL both read "State license", which affects
        /// lookup by description.
        /// </summary>
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Adds itself to List. The duplicate check compares references only, so a second instance
        /// with an existing code is appended and sits after the original.
        /// </summary>
        public Table0203(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns the first entry whose Value or Description equals matchname, ignoring case with
        /// ordinal comparison, or null for null, empty or unmatched input. Order matters where
        /// texts repeat: "state license" returns SAMN, not SL, because SAMN is declared earlier.
        /// "pi" returns PI. A German reading such as "Passnummer" returns null, since
        /// GermanInterpretation is not searched.
        /// </summary>
        public static Table0203 GetTable0203(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Ordinal comparison ignores culture, so umlauts and similar letters are compared by
            // code point, after case folding.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns only the code, for example "NNxxx" for NNxxx, whose placeholder letters are not
        /// substituted here.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
        /// <summary>Identifier that has been assigned by an accreditation or certification organization in specific fields, indicating a recognized skill</summary>
        /// <remarks>AC</remarks>
        public static readonly Table0203 AC = new("AC", "Identifier that has been assigned by an accreditation or certification organization in specific fields, indicating a recognized skill", "AC");
        /// <summary>Accession identifier</summary>
        /// <remarks>ACSN</remarks>
        public static readonly Table0203 ACSN = new("ACSN", "Accession Identifier", "ACSN");
        /// <summary>A numbering system for the official identification of individual animals in the United States that provides a nationally unique identification number for each animal. The first two numbers on a tag are the numbers assigned to a specific State.</summary>
        /// <remarks>AIN</remarks>
        public static readonly Table0203 AIN = new Table0203("AIN", "A numbering system for the official identification of individual animals in the United States that provides a nationally unique identification number for each animal. The first two numbers on a tag are the numbers assigned to a specific State.", "AIN");
        /// <summary>American Express</summary>
        /// <remarks>AM</remarks>
        public static readonly Table0203 AM = new("AM", "American Express", "American Express");
        /// <summary>A physician identifier assigned by the AMA.</summary>
        /// <remarks>AMA</remarks>
        public static readonly Table0203 AMA = new("AMA", "A physician identifier assigned by the AMA.", "AMA");
        /// <summary>Account number</summary>
        /// <remarks>Kontonummer</remarks>
        public static readonly Table0203 AN = new("AN", "Account number", "Kontonummer");
        /// <summary>Account number Creditor</summary>
        /// <remarks>ANC</remarks>
        public static readonly Table0203 ANC = new("ANC", "Account number Creditor", "ANC");
        /// <summary>Account number debitor</summary>
        /// <remarks>AND</remarks>
        public static readonly Table0203 AND = new("AND", "Account number debitor", "AND");
        /// <summary>Anonymous identifier</summary>
        /// <remarks>ANON</remarks>
        public static readonly Table0203 ANON = new("ANON", "Anonymous identifier", "ANON");
        /// <summary>Temporary Account Number</summary>
        /// <remarks>ANT</remarks>
        public static readonly Table0203 ANT = new("ANT", "Temporary Account Number", "ANT");
        /// <summary>Advanced Practice Registered Nurse number</summary>
        /// <remarks>APRN</remarks>
        public static readonly Table0203 APRN = new("APRN", "Advanced Practice Registered Nurse number", "APRN");
        /// <summary>A unique identifier for the ancestor specimen.</summary>
        /// <remarks>Ancestor specimen ID</remarks>
        public static readonly Table0203 ASID = new("ASID", "A unique identifier for the ancestor specimen.", "ASID");
        /// <summary>Bank Account Number</summary>
        /// <remarks>BA</remarks>
        public static readonly Table0203 BA = new("BA", "Bank Account Number", "BA");
        /// <summary>Bank Card Number</summary>
        /// <remarks>BC</remarks>
        public static readonly Table0203 BC = new("BC", "Bank Card Number", "BC");
        /// <summary>The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the birth certificate.</summary>
        /// <remarks>BCFN</remarks>
        public static readonly Table0203 BCFN = new("BCFN", "The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the birth certificate.", "BCFN");
        /// <summary>Birth Certificate (event)</summary>
        /// <remarks>Birth Certificate ID</remarks>
        public static readonly Table0203 BCT = new("BCT", "A number associated with a document identifying the event of a person's birth", "BCT");
        /// <summary>Birth registry number</summary>
        /// <remarks>Geburtsregisternummer</remarks>
        public static readonly Table0203 BR = new("BR", "Birth registry number", "Geburtsregisternummer");
        /// <summary>Breed Registry Number</summary>
        /// <remarks>Rassenregisternummer</remarks>
        public static readonly Table0203 BRN = new Table0203("BRN", "Breed Registry Number", "BRN");
        /// <summary>Primary physician office number</summary>
        /// <remarks>Betriebsstättennummer</remarks>
        public static readonly Table0203 BSNR = new("BSNR", "Primary physician office number", "Betriebsstättennummer");
        /// <summary>An identifier for the consumer (e.g., patient, caregiver) for an application such as a portal or App.</summary>
        /// <remarks>CAAI</remarks>
        public static readonly Table0203 CAAI = new Table0203("CAAI", "An identifier for the consumer (e.g., patient, caregiver) for an application such as a portal or App.", "CAAI");
        /// <summary>Change of Name (event)</summary>
        /// <remarks>CONM</remarks>
        public static readonly Table0203 CONM = new Table0203("CONM", "A number associated with a document identifying a person's legal change of name.", "CONM");
        /// <summary>Cost Center number</summary>
        /// <remarks>Kostenstelle</remarks>
        public static readonly Table0203 CC = new("CC", "Cost Center number", "CC");
        /// <summary>County number</summary>
        /// <remarks>County number</remarks>
        public static readonly Table0203 CY = new("CY", "County number", "CY");
        /// <summary>A number assigned by a person's country of residence to identify a person's citizenship.</summary>
        /// <remarks>CZ</remarks>
        public static readonly Table0203 CZ = new Table0203("CZ", "A number assigned by a person's country of residence to identify a person's citizenship.", "CZ");
        /// <summary>The identifier assigned to a death certificate, and printed on the death certificate when issued by a jurisdictional vital records office</summary>
        /// <remarks>Death certificate ID</remarks>
        public static readonly Table0203 DC = new("DC", "The identifier assigned to a death certificate, and printed on the death certificate when issued by a jurisdictional vital records office", "DC");
        /// <summary>The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the death certificate.</summary>
        /// <remarks>DCFN</remarks>
        public static readonly Table0203 DCFN = new("DCFN", "The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the death certificate.", "DCFN");
        /// <summary>Dentist license number</summary>
        /// <remarks>Zahnarztlizenznummer</remarks>
        public static readonly Table0203 DDS = new("DDS", "Dentist license number", "DDS");
        /// <summary>Drug Enforcement Administration registration number</summary>
        /// <remarks>DEA</remarks>
        public static readonly Table0203 DEA = new("DEA", "Drug Enforcement Administration registration number", "DEA");
        /// <summary>Drug Furnishing or prescriptive authority Number</summary>
        /// <remarks>DFN</remarks>
        public static readonly Table0203 DFN = new("DFN", "Drug Furnishing or prescriptive authority Number", "DFN");
        /// <summary>Diner's Club card</summary>
        /// <remarks>Diners Club</remarks>
        public static readonly Table0203 DI = new("DI", "Diner's Club card", "Diners Club");
        /// <summary>Driver's license number</summary>
        /// <remarks>Führerscheinnummer</remarks>
        public static readonly Table0203 DL = new("DL", "Driver's license number", "Führerscheinnummer");
        /// <summary>Doctor number</summary>
        /// <remarks>Arztnummer</remarks>
        public static readonly Table0203 DN = new("DN", "Doctor number", "Arztnummer");
        /// <summary>Osteopathic License number</summary>
        /// <remarks>DO</remarks>
        public static readonly Table0203 DO = new("DO", "Osteopathic License number", "DO");
        /// <summary>A number assigned to a diplomatic passport.</summary>
        /// <remarks>DP</remarks>
        public static readonly Table0203 DP = new("DP", "A number assigned to a diplomatic passport.", "DP");
        /// <summary>Podiatrist license number</summary>
        /// <remarks>DPM</remarks>
        public static readonly Table0203 DPM = new("DPM", "Podiatrist license number", "DPM");
        /// <summary>Donor Registration Number</summary>
        /// <remarks>DR</remarks>
        public static readonly Table0203 DR = new("DR", "Donor Registration Number", "DR");
        /// <summary>Discover Card</summary>
        /// <remarks>Discover Card</remarks>
        public static readonly Table0203 DS = new("DS", "Discover Card", "Discover Card");
        /// <summary>Unique Identifier that groups several orders that are to be performed together.</summary>
        /// <remarks>DSG</remarks>
        public static readonly Table0203 DSG = new("DSG", "Unique Identifier that groups several orders that are to be performed together.", "DSG");
        /// <summary>Employee number</summary>
        /// <remarks>EI</remarks>
        public static readonly Table0203 EI = new("EI", "Employee number", "Arbeitnehmernummer");
        /// <summary>Employer number</summary>
        /// <remarks>EN</remarks>
        public static readonly Table0203 EN = new("EN", "Employer number", "Arbeitgebernummer");
        /// <summary>An identifier that is unique to a staff member within an enterprise (as identified by the Assigning Authority).</summary>
        /// <remarks>ESN</remarks>
        public static readonly Table0203 ESN = new("ESN", "An identifier that is unique to a staff member within an enterprise (as identified by the Assigning Authority).", "ESN");
        /// <summary>The identifier assigned to a fetal death report, and printed on the fetal death report when issued by a jurisdictional vital records office</summary>
        /// <remarks>Fetal Death Report ID</remarks>
        public static readonly Table0203 FDR = new("FDR", "The identifier assigned to a fetal death report, and printed on the fetal death report when issued by a jurisdictional vital records office", "FDR");
        /// <summary>The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the fetal death report certificate.</summary>
        /// <remarks>FDRFN</remarks>
        public static readonly Table0203 FDRFN = new("FDRFN", "The identifier used within the jurisdictional vital records office file system as an auxiliary means of accessing the record associated with the fetal death report certificate.", "FDRFN");
        /// <summary>Unique identifier assigned to a group of orders by the filler application.</summary>
        /// <remarks>FGN</remarks>
        public static readonly Table0203 FGN = new("FGN", "Unique identifier assigned to a group of orders by the filler application.", "FGN");
        /// <summary>Facility ID</summary>
        /// <remarks>FI</remarks>
        public static readonly Table0203 FI = new("FI", "Facility ID", "FI");
        /// <summary>An identifier for a request where the identifier is issued by the person, or service, that produces the observations or fulfills the request.</summary>
        /// <remarks>FILL</remarks>
        public static readonly Table0203 FILL = new("FILL", "An identifier for a request where the identifier is issued by the person, or service, that produces the observations or fulfills the request.", "FILL");
        /// <summary>Guarantor internal identifier</summary>
        /// <remarks>interne ID des Zahlungspflichtigen</remarks>
        public static readonly Table0203 GI = new("GI", "Guarantor internal identifier", "interne ID des Zahlungspflichtigen");
        /// <summary>Identifier that can be used to unambiguously describe a specific group of animals.</summary>
        /// <remarks>GIN</remarks>
        public static readonly Table0203 GIN = new("GIN", "Identifier that can be used to unambiguously describe a specific group of animals.", "GIN");
        /// <summary>General ledger number</summary>
        /// <remarks>GL</remarks>
        public static readonly Table0203 GL = new("GL", "General ledger number", "GL");
        /// <summary>Guarantor external identifier</summary>
        /// <remarks>GN</remarks>
        public static readonly Table0203 GN = new("GN", "Guarantor external identifier", "GN");
        /// <summary>Health Card Number</summary>
        /// <remarks>eGK / KVK</remarks>
        public static readonly Table0203 HC = new("HC", "Health Card Number", "eGK / KVK");
        /// <summary>Health Professional Card</summary>
        /// <remarks>Arztausweis</remarks>
        public static readonly Table0203 HPC = new("HPC", "Health Professional Card", "Arztausweis");
        /// <summary>Indigenous/Aboriginal</summary>
        /// <remarks>IND</remarks>
        public static readonly Table0203 IND = new("IND", "Indigenous/Aboriginal", "IND");
        /// <summary>Jurisdictional health number (Canada)</summary>
        /// <remarks>JHN</remarks>
        public static readonly Table0203 JHN = new("JHN", "Jurisdictional health number (Canada)", "JHN");
        /// <summary>A laboratory accession id is used in the laboratory domain.</summary>
        /// <remarks>Laboratory accession ID</remarks>
        public static readonly Table0203 LACSN = new("LACSN", "A laboratory accession id is used in the laboratory domain.", "LACSN");
        /// <summary>Lifelong physician number</summary>
        /// <remarks>Lebenslange Arztnummer</remarks>
        public static readonly Table0203 LANR = new("LANR", "Lifelong physician number", "Lebenslange Arztnummer");
        /// <summary>Labor and industries number</summary>
        /// <remarks>Labor and industries number</remarks>
        public static readonly Table0203 LI = new("LI", "Labor and industries number", "Labor and industries number");
        /// <summary>License number</summary>
        /// <remarks>License number</remarks>
        public static readonly Table0203 LN = new("LN", "License number", "License number");
        /// <summary>Local Registry ID</summary>
        /// <remarks>LR</remarks>
        public static readonly Table0203 LR = new("LR", "Local Registry ID", "LR");
        /// <summary>Patient Medicaid number</summary>
        /// <remarks>Armennummer</remarks>
        public static readonly Table0203 MA = new("MA", "Patient Medicaid number", "Armennummer");
        /// <summary>Member Number</summary>
        /// <remarks>MB</remarks>
        public static readonly Table0203 MB = new("MB", "Member Number", "MB");
        /// <summary>Patient's Medicare number</summary>
        /// <remarks>Rentnernummer</remarks>
        public static readonly Table0203 MC = new("MC", "Patient's Medicare number", "Rentnernummer");
        /// <summary>Practitioner Medicaid number</summary>
        /// <remarks>MCD</remarks>
        public static readonly Table0203 MCD = new("MCD", "Practitioner Medicaid number", "MCD");
        /// <summary>Microchip Number</summary>
        /// <remarks>MCN</remarks>
        public static readonly Table0203 MCN = new("MCN", "Microchip Number", "MCN");
        /// <summary>Practitioner Medicare number</summary>
        /// <remarks>MCR</remarks>
        public static readonly Table0203 MCR = new("MCR", "Practitioner Medicare number", "MCR");
        /// <summary>Marriage Certificate (event)</summary>
        /// <remarks>Marriage Certificate ID</remarks>
        public static readonly Table0203 MCT = new("MCT", "A number associated with a document identifying the event of a person's marriage.", "MCT");
        /// <summary>Medical License number</summary>
        /// <remarks>MD</remarks>
        public static readonly Table0203 MD = new("MD", "Medical License number", "MD");
        /// <summary>Military ID number</summary>
        /// <remarks>MI</remarks>
        public static readonly Table0203 MI = new("MI", "Military ID number", "MI");
        /// <summary>Medical record number</summary>
        /// <remarks>Krankenaktennummer</remarks>
        public static readonly Table0203 MR = new("MR", "Medical record number", "Krankenaktennummer");
        /// <summary>Temporary Medical Record Number</summary>
        /// <remarks>MRT</remarks>
        public static readonly Table0203 MRT = new("MRT", "Temporary Medical Record Number", "MRT");
        /// <summary>MasterCard</summary>
        /// <remarks>Master Card</remarks>
        public static readonly Table0203 MS = new("MS", "MasterCard", "Master Card");
        /// <summary>Secondary physician office number</summary>
        /// <remarks>NBSNR</remarks>
        public static readonly Table0203 NBSNR = new("NBSNR", "Secondary physician office number", "NBSNR");
        /// <summary>A number associated with a document identifying a person's retention of citizenship in a particular country.</summary>
        /// <remarks>NCT</remarks>
        public static readonly Table0203 NCT = new Table0203("NCT", "A number associated with a document identifying a person's retention of citizenship in a particular country.", "NCT");
        /// <summary>National employer identifier</summary>
        /// <remarks>NE</remarks>
        public static readonly Table0203 NE = new("NE", "National employer identifier", "NE");
        /// <summary>National Health Plan Identifier</summary>
        /// <remarks>NH</remarks>
        public static readonly Table0203 NH = new("NH", "National Health Plan Identifier", "NH");
        /// <summary>National unique individual identifier</summary>
        /// <remarks>NI</remarks>
        public static readonly Table0203 NI = new("NI", "National unique individual identifier", "NI");
        /// <summary>National Insurance Organization Identifier</summary>
        /// <remarks>Institutskennzeichen der Krankenkasse</remarks>
        public static readonly Table0203 NII = new("NII", "National Insurance Organization Identifier", "Institutskennzeichen der Krankenkasse");
        /// <summary>National Insurance Payor Identifier (Payor)</summary>
        /// <remarks>Vertragskassennummer (VKNR)</remarks>
        public static readonly Table0203 NIIP = new("NIIP", "National Insurance Payor Identifier (Payor)", "Vertragskassennummer (VKNR)");
        /// <summary>National Person Identifier where the xxx is the ISO table 3166 3-character (alphabetic) country code</summary>
        /// <remarks>NNxxx</remarks>
        public static readonly Table0203 NNxxx = new("NNxxx", "National Person Identifier where the xxx is the ISO table 3166 3-character (alphabetic) country code", "NNxxx");
        /// <summary>Nurse practitioner number</summary>
        /// <remarks>NP</remarks>
        public static readonly Table0203 NP = new("NP", "Nurse practitioner number", "NP");
        /// <summary>National provider identifier</summary>
        /// <remarks>NPI</remarks>
        public static readonly Table0203 NPI = new("NPI", "National provider identifier", "NPI");
        /// <summary>Unique and persistent identifier for an observation instance</summary>
        /// <remarks>OBI</remarks>
        public static readonly Table0203 OBI = new("OBI", "Unique and persistent identifier for an observation instance", "OBI");
        /// <summary>Optometrist license number</summary>
        /// <remarks>OD</remarks>
        public static readonly Table0203 OD = new("OD", "Optometrist license number", "OD");
        /// <summary>Physician Assistant number</summary>
        /// <remarks>Assistenzarztnummer</remarks>
        public static readonly Table0203 PA = new("PA", "Physician Assistant number", "Assistenzarztnummer");
        /// <summary>A number identifying a person on parole...</summary>
        /// <remarks>PC</remarks>
        public static readonly Table0203 PC = new("PC", "A number identifying a person on parole", "A number identifying a person on parole");
        /// <summary>Penitentiary/correctional institution Number</summary>
        /// <remarks>PCN</remarks>
        public static readonly Table0203 PCN = new("PCN", "Penitentiary/correctional institution Number", "PCN");
        /// <summary>Living Subject Enterprise Number</summary>
        /// <remarks>PE</remarks>
        public static readonly Table0203 PE = new("PE", "Living Subject Enterprise Number", "PE");
        /// <summary>Pension Number</summary>
        /// <remarks>PEN</remarks>
        public static readonly Table0203 PEN = new("PEN", "Pension Number", "PEN");
        /// <summary>Unique identifier assigned to a group of orders by the placer application.</summary>
        /// <remarks>PGN</remarks>
        public static readonly Table0203 PGN = new("PGN", "Unique identifier assigned to a group of orders by the placer application.", "PGN");
        /// <summary>Identifier assigned to a person during a case investigation as part of a public health event</summary>
        /// <remarks>PHC</remarks>
        public static readonly Table0203 PHC = new("PHC", "Identifier assigned to a person during a case investigation as part of a public health event", "PHC");
        /// <summary>Identifier assigned to an event of interest to public health</summary>
        /// <remarks>PHE</remarks>
        public static readonly Table0203 PHE = new("PHE", "Identifier assigned to an event of interest to public health", "PHE");
        /// <summary>An identifier for a person working at a public health agency (PHA), assigned or issued by the agency</summary>
        /// <remarks>PHO</remarks>
        public static readonly Table0203 PHO = new("PHO", "An identifier for a person working at a public health agency (PHA), assigned or issued by the agency", "PHO");
        /// <summary>Patient internal identifier</summary>
        /// <remarks>interne Patienten-ID</remarks>
        public static readonly Table0203 PI = new("PI", "Patient internal identifier", "interne Patienten-ID");
        /// <summary>Identifier that uniquely identifies a geographic location in the US.</summary>
        /// <remarks>PIN</remarks>
        public static readonly Table0203 PIN = new("PIN", "Identifier that uniquely identifies a geographic location in the US.", "PIN");
        /// <summary>An identifier for a request where the identifier is issued by the person or service making the request.</summary>
        /// <remarks>PLAC</remarks>
        public static readonly Table0203 PLAC = new("PLAC", "An identifier for a request where the identifier is issued by the person or service making the request.", "PLAC");
        /// <summary>Person number</summary>
        /// <remarks>Personen-ID</remarks>
        public static readonly Table0203 PN = new("PN", "Person number", "Personen-ID");
        /// <summary>Temporary Living Subject Number</summary>
        /// <remarks>PNT</remarks>
        public static readonly Table0203 PNT = new("PNT", "Temporary Living Subject Number", "PNT");
        /// <summary>Medicare/CMS Performing Provider Identification Number</summary>
        /// <remarks>PPIN</remarks>
        public static readonly Table0203 PPIN = new("PPIN", "Medicare/CMS Performing Provider Identification Number", "PPIN");
        /// <summary>Passport number</summary>
        /// <remarks>Passnummer</remarks>
        public static readonly Table0203 PPN = new("PPN", "Passport number", "Passnummer");
        /// <summary>Permanent Resident Card Number</summary>
        /// <remarks>PRC</remarks>
        public static readonly Table0203 PRC = new("PRC", "Permanent Resident Card Number", "PRC");
        /// <summary>Provider number</summary>
        /// <remarks>PRN</remarks>
        public static readonly Table0203 PRN = new("PRN", "Provider number", "PRN");
        /// <summary>atient external identifier</summary>
        /// <remarks>externe Patienten-ID</remarks>
        public static readonly Table0203 PT = new("PT", "atient external identifier", "externe Patienten-ID");
        /// <summary>QA number</summary>
        /// <remarks>QA</remarks>
        public static readonly Table0203 QA = new("QA", "QA number", "QA");
        /// <summary>Resource identifier</summary>
        /// <remarks>RI</remarks>
        public static readonly Table0203 RI = new("RI", "Resource identifier", "RI");
        /// <summary>Registered Nurse Number</summary>
        /// <remarks>RN</remarks>
        public static readonly Table0203 RN = new("RN", "Registered Nurse Number", "RN");
        /// <summary>Pharmacist license number</summary>
        /// <remarks>RPH</remarks>
        public static readonly Table0203 RPH = new("RPH", "Pharmacist license number", "RPH");
        /// <summary>Railroad Retirement number</summary>
        /// <remarks>Seniorenkartennummer</remarks>
        public static readonly Table0203 RR = new("RR", "Railroad Retirement number", "Seniorenkartennummer");
        /// <summary>Regional registry ID</summary>
        /// <remarks>RRI</remarks>
        public static readonly Table0203 RRI = new("RRI", "Regional registry ID", "RRI");
        /// <summary>Railroad Retirement Provider</summary>
        /// <remarks>RRP</remarks>
        public static readonly Table0203 RRP = new("RRP", "Railroad Retirement Provider", "RRP");
        /// <summary>State license</summary>
        /// <remarks>SAMN</remarks>
        public static readonly Table0203 SAMN = new("SAMN", "State license", "SAMN");
        /// <summary>An identifier issued by a governmental organization to a person to identify the person should they apply for or receive social services and/or benefits</summary>
        /// <remarks>SB</remarks>
        public static readonly Table0203 SB = new("SB", "An identifier issued by a governmental organization to a person to identify the person should they apply for or receive social services and/or benefits", "SB");
        /// <summary>Identifier for a specimen.</summary>
        /// <remarks>Specimen ID</remarks>
        public static readonly Table0203 SID = new("SID", "Identifier for a specimen.", "SID");
        /// <summary>State license</summary>
        /// <remarks>SL</remarks>
        public static readonly Table0203 SL = new("SL", "State license", "SL");
        /// <summary>Subscriber Number</summary>
        /// <remarks>SN</remarks>
        public static readonly Table0203 SN = new("SN", "Subscriber Number", "SN");
        /// <summary>The identifier on a Newborn Screening Dried Bloodspot (NDBS) card that is assigned by the state which provided the sample collection cards and to whom this information must be reported</summary>
        /// <remarks>SNBSN</remarks>
        public static readonly Table0203 SNBSN = new("SNBSN", "The identifier on a Newborn Screening Dried Bloodspot (NDBS) card that is assigned by the state which provided the sample collection cards and to whom this information must be reported", "SNBSN");
        /// <summary>An identifier affixed to an item by the manufacturer when it is first made, where each item has a different identifier.</summary>
        /// <remarks>SNO</remarks>
        public static readonly Table0203 SNO = new("SNO", "An identifier affixed to an item by the manufacturer when it is first made, where each item has a different identifier.", "SNO");
        /// <summary>A number associated with a permit identifying a person who is a resident of a jurisdiction for the purpose of education.</summary>
        /// <remarks>SP</remarks>
        public static readonly Table0203 SP = new("SP", "A number associated with a permit identifying a person who is a resident of a jurisdiction for the purpose of education.", "SP");
        /// <summary>State registry ID</summary>
        /// <remarks>SR</remarks>
        public static readonly Table0203 SR = new("SR", "State registry ID", "SR");
        /// <summary>The accession number generated by the Sequence Read Archive (SRA) at the National Center for Biotechnology Information (NCBI) when sequence data are uploaded to NCBI.</summary>
        /// <remarks>SRX</remarks>
        public static readonly Table0203 SRX = new("SRX", "The accession number generated by the Sequence Read Archive (SRA) at the National Center for Biotechnology Information (NCBI) when sequence data are uploaded to NCBI.", "SRX");
        /// <summary>Social Security number</summary>
        /// <remarks>Sozialversicherungsnummer</remarks>
        public static readonly Table0203 SS = new("SS", "Social Security number", "Sozialversicherungsnummer");
        /// <summary>Identifier assigned to a package being shipped</summary>
        /// <remarks>STN</remarks>
        public static readonly Table0203 STN = new("STN", "Identifier assigned to a package being shipped", "STN");
        /// <summary>Tax ID number</summary>
        /// <remarks>TAX</remarks>
        public static readonly Table0203 TAX = new("TAX", "Tax ID number", "TAX");
        /// <summary>Treaty Number/ (Canada)</summary>
        /// <remarks>TN</remarks>
        public static readonly Table0203 TN = new("TN", "Treaty Number/ (Canada)", "TN");
        /// <summary>A number associated with a document identifying a person's temporary permanent resident status.</summary>
        /// <remarks>TPR</remarks>
        public static readonly Table0203 TPR = new("TPR", "A number associated with a document identifying a person's temporary permanent resident status.", "TPR");
        /// <summary>The license number used during training.</summary>
        /// <remarks>TRL</remarks>
        public static readonly Table0203 TRL = new("TRL", "The license number used during training.", "TRL");
        /// <summary>Unspecified identifier</summary>
        /// <remarks>U</remarks>
        public static readonly Table0203 U = new("U", "Unspecified identifier", "U");
        /// <summary>An identifier assigned to a device using the Unique Device Identification framework as defined by IMDRF (http://imdrf.org).</summary>
        /// <remarks>UDI</remarks>
        public static readonly Table0203 UDI = new("UDI", "An identifier assigned to a device using the Unique Device Identification framework as defined by IMDRF (http://imdrf.org).", "UDI");
        /// <summary>Medicare/CMS (formerly HCFA)_s Universal Physician Identification numbers</summary>
        /// <remarks>UPIN</remarks>
        public static readonly Table0203 UPIN = new("UPIN", "Medicare/CMS (formerly HCFA)_s Universal Physician Identification numbers", "UPIN");
        /// <summary>A unique identifier for a specimen.</summary>
        /// <remarks>specimen ID</remarks>
        public static readonly Table0203 USID = new("USID", "A unique identifier for a specimen.", "USID");
        /// <summary>Visit number</summary>
        /// <remarks>Fallnummer</remarks>
        public static readonly Table0203 VN = new("VN", "Visit number", "Fallnummer");
        /// <summary>A number associated with a document identifying a person as a visitor of a jurisdiction or country.</summary>
        /// <remarks>VP</remarks>
        public static readonly Table0203 VP = new("VP", "A number associated with a document identifying a person as a visitor of a jurisdiction or country.", "Besucherkennung");
        /// <summary>VISA</summary>
        /// <remarks>	VISA</remarks>
        public static readonly Table0203 VS = new("VS", "VISA", "\tVISA");
        /// <summary>WIC identifier</summary>
        /// <remarks>WC</remarks>
        public static readonly Table0203 WC = new("WC", "WIC identifier", "WC");
        /// <summary>Workers_ Comp Number</summary>
        /// <remarks>WCN</remarks>
        public static readonly Table0203 WCN = new("WCN", "Workers_ Comp Number", "WCN");
        /// <summary>A number associated with a permit for a person who is granted permission to work in a country for a specified time period.</summary>
        /// <remarks>WP</remarks>
        public static readonly Table0203 WP = new("WP", "A number associated with a permit for a person who is granted permission to work in a country for a specified time period.", "WP");
        /// <summary>National unique health plan identifier required by the US Department of Health and Human Services, Centers for Medicare and Medicaid Services (CMS) in the US Realm.r</summary>
        /// <remarks>XV</remarks>
        public static readonly Table0203 XV = new("XV", "National unique health plan identifier required by the US Department of Health and Human Services, Centers for Medicare and Medicaid Services (CMS) in the US Realm.r", "XV");
        /// <summary>Organization identifier</summary>
        /// <remarks>XX</remarks>
        public static readonly Table0203 XX = new("XX", "Organization identifier", "XX");
    }
}
