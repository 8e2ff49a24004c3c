using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0227 – Manufacturers of vaccines (code=MVX)<br/>
    /// HL7 Version HL7 Version 2.7<br/>
    /// 
    /// </summary>
    public class Table0227
    {
        /// <summary>
        /// Wire code, two or three letters, such as "AB" or "MSD".
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// This is compared in full, including any trailing whitespace. TAL's description ends in a
        /// space and a tab, so a description lookup for it needs those characters too.
        /// </summary>
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0227
        /// </summary>
        public Table0227(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains compares references, so instances that share a Value or Description are all
            // kept.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Returns the first entry in declaration order. WA and WAL share the description
        /// "Wyeth-Ayerst", so a lookup by that description always returns WA, and WAL is reached
        /// only by its code. A null or empty input returns null.
        /// </summary>
        public static Table0227? GetTable0227(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Scans the list linearly on each call. The list has about fifty entries, matched on
            // two fields.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        /// <summary>
        /// Must stay above the entry fields, because each constructor adds to this list while
        /// static fields are initialized top to bottom.
        /// </summary>
        public static readonly List<Table0227>  List                    = new ();           

        /// <summary>
        /// Abbott Laboratories
        /// </summary>
        public static readonly Table0227        AB                      = new("AB", "Abbott Laboratories", "AB");
        /// <summary>
        /// Adams Laboratories, Inc.
        /// </summary>
        public static readonly Table0227        AD                      = new("AD", "Adams Laboratories, Inc.", "AD");
        /// <summary>
        /// Alpha Therapeutic Corporation
        /// </summary>
        public static readonly Table0227        ALP                     = new("ALP", "Alpha Therapeutic Corporation", "ALP");
        /// <summary>
        /// Armour
        /// </summary>
        public static readonly Table0227        AR                      = new("AR", "Armour", "AR");
        /// <summary>
        /// Aventis Behring L.L.C.
        /// </summary>
        public static readonly Table0227        AVB                     = new("AVB", "Aventis Behring L.L.C.", "AVB");
        /// <summary>
        /// Aviron
        /// </summary>
        public static readonly Table0227        AVI                     = new("AVI", "Aviron", "AVI");
        /// <summary>
        /// Baxter Healthcare Coporation
        /// </summary>
        public static readonly Table0227        BA                      = new("BA", "Baxter Healthcare Coporation", "BA");
        /// <summary>
        /// Baxter Health Corporation
        /// </summary>
        public static readonly Table0227        BAH                     = new("BAH", "Baxter Health Corporation", "BAH");
        /// <summary>
        /// Bayer Corporation
        /// </summary>
        public static readonly Table0227        BAY                     = new("BAY", "Bayer Corporation", "BAY");
        /// <summary>
        /// Berna Products
        /// </summary>
        public static readonly Table0227        BP                      = new("BP", "Berna Products", "BP");
        /// <summary>
        /// Berna Products Corporation
        /// </summary>
        public static readonly Table0227        BPC                     = new("BPC", "Berna Products Corporation", "BPC");
        /// <summary>
        /// Centeon L.L.C.
        /// </summary>
        public static readonly Table0227        CEN                     = new("CEN", "Centeon L.L.C.", "CEN");
        /// <summary>
        /// Chiron Corporation
        /// </summary>
        public static readonly Table0227        CHI                     = new("CHI", "Chiron Corporation", "CHI");
        /// <summary>
        /// Celltech Medeva Pharmaceuticals
        /// </summary>
        public static readonly Table0227        CMP                     = new("CMP", "Celltech Medeva Pharmaceuticals", "CMP");
        /// <summary>
        /// Cangene Corporation
        /// </summary>
        public static readonly Table0227        CNJ                     = new("CNJ", "Cangene Corporation", "CNJ");
        /// <summary>
        /// Connaught
        /// </summary>
        public static readonly Table0227        CON                     = new("CON", "Connaught", "CON");
        /// <summary>
        /// DynPort Vaccine Company, LLC
        /// </summary>
        public static readonly Table0227        DVC                     = new("DVC", "DynPort Vaccine Company, LLC", "DVC");
        /// <summary>
        /// Evans Medical Limited
        /// </summary>
        public static readonly Table0227        EVN                     = new("EVN", "Evans Medical Limited", "EVN");
        /// <summary>
        /// GeoVax Labs, Inc.
        /// </summary>
        public static readonly Table0227        GEO                     = new("GEO", "GeoVax Labs, Inc.", "GEO");
        /// <summary>
        /// Greer Laboratories, Inc.
        /// </summary>
        public static readonly Table0227        GRE                     = new("GRE", "Greer Laboratories, Inc.", "GRE");
        /// <summary>
        /// Immuno International AG
        /// </summary>
        public static readonly Table0227        IAG                     = new("IAG", "Immuno International AG", "IAG");
        /// <summary>
        /// Merieux
        /// </summary>
        public static readonly Table0227        IM                      = new("IM", "Merieux", "IM");
        /// <summary>
        /// Immuno-U.S., Inc.
        /// </summary>
        public static readonly Table0227        IUS                     = new("IUS", "Immuno-U.S., Inc.", "IUS");
        /// <summary>
        /// The Research Foundation for Microbial Diseases of Osaka University
        /// </summary>
        public static readonly Table0227        JPN                     = new("JPN", "The Research Foundation for Microbial Diseases of Osaka University", "JPN");
        /// <summary>
        /// Korea Green Cross Corporation
        /// </summary>
        public static readonly Table0227        KGC                     = new("KGC", "Korea Green Cross Corporation", "KGC");
        /// <summary>
        /// Lederle
        /// </summary>
        public static readonly Table0227        LED                     = new("LED", "Lederle", "LED");
        /// <summary>
        /// Massachusetts Public Health Biologic Laboratories
        /// </summary>
        public static readonly Table0227        MA                      = new("MA", "Massachusetts Public Health Biologic Laboratories", "MA");
        /// <summary>
        /// Massachusetts Biologic Laboratories
        /// </summary>
        public static readonly Table0227        MBL                     = new("MBL", "Massachusetts Biologic Laboratories", "MBL");
        /// <summary>
        /// MedImmune, Inc.
        /// </summary>
        public static readonly Table0227        MED                     = new("MED", "MedImmune, Inc.", "MED");
        /// <summary>
        /// Miles
        /// </summary>
        public static readonly Table0227        MIL                     = new("MIL", "Miles", "MIL");
        /// <summary>
        /// Bioport Corporation
        /// </summary>
        public static readonly Table0227        MIP                     = new("MIP", "Bioport Corporation", "MIP");
        /// <summary>
        /// Merck &amp; Co., Inc.
        /// </summary>
        public static readonly Table0227        MSD                     = new("MSD", "Merck & Co., Inc.", "MSD");
        /// <summary>
        /// NABI
        /// </summary>
        public static readonly Table0227        NAB                     = new("NAB", "NABI", "NAB");
        /// <summary>
        /// North American Vaccine, Inc.
        /// </summary>
        public static readonly Table0227        NAV                     = new("NAV", "North American Vaccine, Inc.", "NAV");
        /// <summary>
        /// Novartis Pharmaceutical Corporation
        /// </summary>
        public static readonly Table0227        NOV                     = new("NOV", "Novartis Pharmaceutical Corporation", "NOV");
        /// <summary>
        /// Novavax, Inc.
        /// </summary>
        public static readonly Table0227        NVX                     = new("NVX", "Novavax, Inc.", "NVX");
        /// <summary>
        /// New York Blood Center
        /// </summary>
        public static readonly Table0227        NYB                     = new("NYB", "New York Blood Center", "NYB");
        /// <summary>
        /// Ortho-Clinical Diagnostics.
        /// </summary>
        public static readonly Table0227        ORT                     = new("ORT", "Ortho-Clinical Diagnostics.", "ORT");
        /// <summary>
        /// Organon Teknika Corporation
        /// </summary>
        public static readonly Table0227        OTC                     = new("OTC", "Organon Teknika Corporation", "OTC");
        /// <summary>
        /// Other manufacturer
        /// </summary>
        public static readonly Table0227        OTH                     = new("OTH", "Other manufacturer", "OTH");
        /// <summary>
        /// Parkedale Pharmaceuticals
        /// </summary>
        public static readonly Table0227        PD                      = new("PD", "Parkedale Pharmaceuticals", "PD");
        /// <summary>
        /// Aventis Pasteur Inc.
        /// </summary>
        public static readonly Table0227        PMC                     = new("PMC", "Aventis Pasteur Inc.", "PMC");
        /// <summary>
        /// Praxis Biologics
        /// </summary>
        public static readonly Table0227        PRX                     = new("PRX", "Praxis Biologics", "PRX");
        /// <summary>
        /// PowerJect Pharamaceuticals
        /// </summary>
        public static readonly Table0227        PWJ                     = new("PWJ", "PowerJect Pharamaceuticals", "PWJ");
        /// <summary>
        /// Sclavo, Inc.
        /// </summary>
        public static readonly Table0227        SCL                     = new("SCL", "Sclavo, Inc.", "SCL");
        /// <summary>
        /// Swiss Serum and Vaccine Inst.
        /// </summary>
        public static readonly Table0227        SI                      = new("SI", "Swiss Serum and Vaccine Inst.", "SI");
        /// <summary>
        /// GlaxoSmithKline
        /// </summary>
        public static readonly Table0227        SKB                     = new("SKB", "GlaxoSmithKline", "SKB");
        /// <summary>
        /// Solvay Pharmaceuticals
        /// </summary>
        public static readonly Table0227        SOL                     = new("SOL", "Solvay Pharmaceuticals", "SOL");
        /// <summary>
        /// Talecris Biotherapeutics  
        /// </summary>
        public static readonly Table0227        TAL                     = new("TAL", "Talecris Biotherapeutics \t", "TAL");
        /// <summary>
        /// Unknown manufacturer
        /// </summary>
        public static readonly Table0227        UNK                     = new("UNK", "Unknown manufacturer", "UNK");
        /// <summary>
        /// United States Army Medical Research and Material Command
        /// </summary>
        public static readonly Table0227        USA                     = new("USA", "United States Army Medical Research and Material Command", "USA");
        /// <summary>
        /// VaxGen
        /// </summary>
        public static readonly Table0227        VXG                     = new("VXG", "VaxGen", "VXG");
        /// <summary>
        /// Wyeth-Ayerst
        /// </summary>
        public static readonly Table0227        WA                      = new("WA", "Wyeth-Ayerst", "WA");
        /// <summary>
        /// Wyeth-Ayerst
        /// </summary>
        public static readonly Table0227        WAL                     = new("WAL", "Wyeth-Ayerst", "WAL");
        /// <summary>
        /// ZLB Behring
        /// </summary>
        public static readonly Table0227        ZLB                     = new("ZLB", "ZLB Behring", "ZLB");
    }
}
