/*
 * Converts an ICD diagnosis XML file into a spreadsheet. ReadXML collects one SDICDEntry per
 * diagnosis, taking only chapters numbered "2" or "3", and writes all entries under a header row
 * to a worksheet. The same workbook is then saved as CSV and/or as an Excel 97-2003 file,
 * depending on which target paths are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Aspose.Cells;
using BRARETIA.Model.Service;
using SaveFormat = Aspose.Cells.SaveFormat;

namespace BRARETIA.ICD
{
    public class SDICDImporter
    {
        public static void ReadXML(string fromXMLFile, string toXLSFile, string toCSVFile)
        {
            var entries = new List<SDICDEntry>();

            var doc = new XmlDocument();
            doc.Load(fromXMLFile);

            var ns = new XmlNamespaceManager(doc.NameTable);
            // These prefixes are the ones used by every XPath below; a document in other
            // namespaces matches nothing.
            ns.AddNamespace("ehd", "urn:ehd/001");
            ns.AddNamespace("x", "urn:ehd/icd/001");

            var rootNode = doc.DocumentElement;
            // Without a root or a body node the method returns before any file is written.
            if (rootNode == null) return;

            var bodyNode = rootNode.SelectSingleNode("ehd:body", ns);
            if (bodyNode == null) return;

            foreach (XmlNode kapitelNode in bodyNode.SelectNodes(".//x:kapitel", ns).OfType<XmlNode>().ToList())
            {
                // The chapter number is compared as a string, so only "2" and "3" qualify. A
                // chapter without a number gives null and is skipped.
                var kapitelNummernNode = kapitelNode.SelectSingleNode("x:nummer[@V!='']", ns);
                var kapitelNummer = kapitelNummernNode?.Attributes?["V"]?.Value;
                if (!(kapitelNummer == "2" || kapitelNummer == "3")) continue; // Nur Kapitel 2 & 3

                foreach (XmlNode dignoseNode in kapitelNode.SelectNodes(".//x:diagnose", ns).OfType<XmlNode>().ToList())
                {
                    // Each field comes from the V attribute of a named child. Because of [@V!=''],
                    // an absent or empty V gives null. Flags are true only for exactly "j", so "J"
                    // or "ja" give false.
                    var entry = new SDICDEntry
                    {
                        Value = dignoseNode.SelectSingleNode("x:icd_code[@V!='']", ns)?.Attributes?["V"]?.Value,
                        Meaning = dignoseNode.SelectSingleNode("x:bezeichnung[@V!='']", ns)?.Attributes?["V"]?.Value,
                        Abrechenbar = dignoseNode.SelectSingleNode("x:abrechenbar[@V!='']", ns)?.Attributes?["V"]?.Value == "j",
                        Notation = dignoseNode.SelectSingleNode("x:notationskennzeichen[@V!='']", ns)?.Attributes?["V"]?.Value,
                        Selten = dignoseNode.SelectSingleNode("x:krankheit_in_mitteleuropa_sehr_selten[@V!='']", ns)?.Attributes?["V"]?.Value == "j",
                        Belegt = dignoseNode.SelectSingleNode("x:schlüsselnummer_mit_inhalt_belegt[@V!='']", ns)?.Attributes?["V"]?.Value == "j",
                        Meldepflicht = dignoseNode.SelectSingleNode("x:infektionsschutzgesetz_meldepflicht[@V!='']", ns)?.Attributes?["V"]?.Value == "j",
                        Besonderheit = dignoseNode.SelectSingleNode("x:infektionsschutzgesetz_abrechnungsbesonderheit[@V!='']", ns)?.Attributes?["V"]?.Value == "j"
                    };
                    entries.Add(entry);
                }
            }

            ACL.Sys.AsposeHelper.InitCells();
            // Row 0 holds the headers, and data rows start at 1.
            Workbook workbook = AsposeService.CreateWorkbook("ICD-10 ( Auswahl)", out Worksheet worksheet);
            int row = 0;
            worksheet.Cells[row, 0].PutValue("Value");
            worksheet.Cells[row, 1].PutValue("Meaning");
            worksheet.Cells[row, 2].PutValue("Abrechenbar");
            worksheet.Cells[row, 3].PutValue("Notation");
            worksheet.Cells[row, 4].PutValue("Selten");
            worksheet.Cells[row, 5].PutValue("Belegt");
            worksheet.Cells[row, 6].PutValue("Meldepflicht");
            worksheet.Cells[row, 7].PutValue("Besonderheit");
            // Column 8 gets only this header; the data rows leave it empty.
            worksheet.Cells[row, 8].PutValue("Schema");
            row++;
            foreach (var entry in entries)
            {
                worksheet.Cells[row, 0].PutValue(entry.Value);
                worksheet.Cells[row, 1].PutValue(entry.Meaning);
                worksheet.Cells[row, 2].PutValue(entry.Abrechenbar ? "Ja" : "Nein");
                worksheet.Cells[row, 3].PutValue(entry.Notation);
                worksheet.Cells[row, 4].PutValue(entry.Selten ? "Ja" : "Nein");
                worksheet.Cells[row, 5].PutValue(entry.Belegt ? "Ja" : "Nein");
                worksheet.Cells[row, 6].PutValue(entry.Meldepflicht ? "Ja" : "Nein");
                worksheet.Cells[row, 7].PutValue(entry.Besonderheit ? "Ja" : "Nein");
                row++;
            }
            if (!String.IsNullOrWhiteSpace(toCSVFile))
            {
                TxtSaveOptions options = new TxtSaveOptions(SaveFormat.Csv);
                // The CSV uses the system default encoding, separates columns with semicolons and
                // quotes every value.
                options.Encoding = Encoding.Default;
                options.Separator = ';';
                options.QuoteType = TxtValueQuoteType.Always;
                workbook.Save(toCSVFile, options);
            }
            // Each output is optional: a blank path skips it, and both outputs are saved from the
            // same workbook.
            if (!String.IsNullOrWhiteSpace(toXLSFile))
            {
                workbook.Save(toXLSFile, SaveFormat.Excel97To2003);
            }
        }
    }
}
