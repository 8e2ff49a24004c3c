/*
 * Defines a fixed catalogue of HL7 message-structure codes as static instances of one class. Each
 * instance carries a code, a description listing the trigger events it covers, and a German text.
 * Each constructor call adds the new instance to the shared static List. Because List is
 * initialised before the entries, every entry declared here is in List, in declaration order, by
 * the time any static member can be read. GetTable0354 scans that list for a code or description,
 * ignoring case, and returns the first hit. ToString hands back the code, so an entry written out
 * as text can be looked up again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
  /// <summary>
  /// Message structure
  /// </summary>
  public class Table0354
  {
    /// <summary>
    /// Must stay declared above every entry. C# runs static field initialisers in textual order,
    /// and each entry's constructor adds to this list. If it were declared lower, it would still be
    /// null when the first constructor runs, and the type would fail to initialise. The field is
    /// readonly, but the list itself can still grow: any later constructor call appends to it.
    /// </summary>
    public static readonly List<Table0354> List = [];
    /// <summary>
    /// The message-structure code. GetTable0354 compares it ignoring case and ToString returns it;
    /// for ADT_A01 it is "ADT_A01".
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// Text naming the trigger events the structure covers. GetTable0354 matches it only as a whole
    /// string: "A01, A04, A08, A13" finds ADT_A01, while "A04" alone equals neither field of any
    /// entry and yields null.
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// German counterpart of Description, matching it in most entries here. Lookups never read it,
    /// so a search by German text finds nothing unless it happens to equal a Value or Description.
    /// </summary>
    public readonly string GermanInterpretation;
    /// <summary>
    /// Description "Varies" differs from the German "variiert". GetTable0354("varies") returns this
    /// entry because case is ignored, but GetTable0354("variiert") returns null.
    /// </summary>
    public static readonly Table0354 ACK = new("ACK", "Varies", "variiert");
    public static readonly Table0354 ADR_A19 = new("ADR_A19", "ADR_A19", "ADR_A19");
    public static readonly Table0354 ADT_A01 = new("ADT_A01", "A01, A04, A08, A13", "A01, A04, A08, A13");
    public static readonly Table0354 ADT_A02 = new("ADT_A02", "A02", "A02");
    public static readonly Table0354 ADT_A03 = new("ADT_A03", "A03", "A03");
    public static readonly Table0354 ADT_A05 = new("ADT_A05", "A05, A14, A28, A31", "A05, A14, A28, A31");
    public static readonly Table0354 ADT_A06 = new("ADT_A06", "A06, A07", "A06, A07");
    public static readonly Table0354 ADT_A09 = new("ADT_A09", "A09, A10, A11", "A09, A10, A11");
    public static readonly Table0354 ADT_A12 = new("ADT_A12", "A12", "A12");
    public static readonly Table0354 ADT_A15 = new("ADT_A15", "A15", "A15");
    public static readonly Table0354 ADT_A16 = new("ADT_A16", "A16", "A16");
    public static readonly Table0354 ADT_A17 = new("ADT_A17", "A17", "A17");
    /// <summary>
    /// Description repeats the code here, so a search for "ADT_A18" matches on both fields and
    /// still yields just this one entry.
    /// </summary>
    public static readonly Table0354 ADT_A18 = new("ADT_A18", "ADT_A18", "ADT_A18");
    public static readonly Table0354 ADT_A20 = new("ADT_A20", "A20", "A20");
    public static readonly Table0354 ADT_A21 = new("ADT_A21", "A21, A22, A23, A25, A26, A27, A29, A32, A33", "A21, A22, A23, A25, A26, A27, A29, A32, A33");
    public static readonly Table0354 ADT_A24 = new("ADT_A24", "A24", "A24");
    public static readonly Table0354 ADT_A30 = new("ADT_A30", "ADT_A30", "ADT_A30");
    public static readonly Table0354 ADT_A37 = new("ADT_A37", "A37", "A37");
    public static readonly Table0354 ADT_A38 = new("ADT_A38", "A38", "A38");
    public static readonly Table0354 ADT_A39 = new("ADT_A39", "A39, A40, A41, A42", "A39, A40, A41, A42");
    public static readonly Table0354 ADT_A43 = new("ADT_A43", "A43", "A43");
    public static readonly Table0354 ADT_A44 = new("ADT_A44", "A44", "A44");
    public static readonly Table0354 ADT_A45 = new("ADT_A45", "A45", "A45");
    public static readonly Table0354 ADT_A50 = new("ADT_A50", "A50, A51", "A50, A51");
    public static readonly Table0354 ADT_A52 = new("ADT_A52", "A52, A53", "A52, A53");
    public static readonly Table0354 ADT_A54 = new("ADT_A54", "A54, A55", "A54, A55");
    public static readonly Table0354 ADT_A60 = new("ADT_A60", "A60", "A60");
    public static readonly Table0354 ADT_A61 = new("ADT_A61", "A61, A62", "A61, A62");
    public static readonly Table0354 BAR_P01 = new("BAR_P01", "P01", "P01");
    public static readonly Table0354 BAR_P02 = new("BAR_P02", "P02", "P02");
    public static readonly Table0354 BAR_P05 = new("BAR_P05", "P05", "P05");
    public static readonly Table0354 BAR_P06 = new("BAR_P06", "P06", "P06");
    public static readonly Table0354 BAR_P10 = new("BAR_P10", "P10", "P10");
    public static readonly Table0354 BAR_P12 = new("BAR_P12", "P12", "P12");
    public static readonly Table0354 BPS_O29 = new("BPS_O29", "O29", "O29");
    public static readonly Table0354 BRP_O30 = new("BRP_O30", "O30", "O30");
    public static readonly Table0354 BRT_O32 = new("BRT_O32", "O32", "O32");
    public static readonly Table0354 BTS_O31 = new("BTS_O31", "O31", "O31");
    public static readonly Table0354 CCF_I22 = new("CCF_I22", "I22", "I22");
    /// <summary>
    /// Shares Description "I22" with CCF_I22 just above. A search for "I22" stops at the first
    /// match in List, which is CCF_I22, so this entry can be found only by its Value "CCI_I22".
    /// </summary>
    public static readonly Table0354 CCI_I22 = new("CCI_I22", "I22", "I22");
    public static readonly Table0354 CCM_I21 = new("CCM_I21", "I21", "I21");
    public static readonly Table0354 CCQ_I19 = new("CCQ_I19", "I19", "I19");
    public static readonly Table0354 CCR_I16 = new("CCR_I16", "I16, |17, |18", "I16, |17, |18");
    public static readonly Table0354 CCU_I20 = new("CCU_I20", "I20", "I20");
    public static readonly Table0354 CQU_I19 = new("CQU_I19", "I19", "I19");
    public static readonly Table0354 CRM_C01 = new("CRM_C01", "C01, C02, C03, C04, C05, C06, C07, C08", "C01, C02, C03, C04, C05, C06, C07, C08");
    public static readonly Table0354 CSU_C09 = new("CSU_C09", "C09, C10, C11, C12", "C09, C10, C11, C12");
    public static readonly Table0354 DBC_O41 = new("DBC_O41", "O41", "O41");
    public static readonly Table0354 DBC_O42 = new("DBC_O42", "O42", "O42");
    public static readonly Table0354 DEL_O46 = new("DEL_O46", "O46", "O46");
    public static readonly Table0354 DEO_O45 = new("DEO_O45", "O45", "O45");
    public static readonly Table0354 DER_O44 = new("DER_O44", "O44", "O44");
    public static readonly Table0354 DFT_P03 = new("DFT_P03", "P03", "P03");
    public static readonly Table0354 DFT_P11 = new("DFT_P11", "P11", "P11");
    public static readonly Table0354 DOC_T12 = new("DOC_T12", "DOC_T12", "DOC_T12");
    public static readonly Table0354 DPR_O48 = new("DPR_O48", "O48", "O48");
    public static readonly Table0354 DRC_O47 = new("DRC_O47", "O47", "O47");
    public static readonly Table0354 DSR_P04 = new("DSR_P04", "P04", "P04");
    public static readonly Table0354 DSR_Q01 = new("DSR_Q01", "Q01", "Q01");
    public static readonly Table0354 DSR_Q03 = new("DSR_Q03", "Q03", "Q03");
    public static readonly Table0354 DRG_O43 = new("DRG_O43", "O43", "O43");
    public static readonly Table0354 EAC_U07 = new("EAC_U07", "U07", "U07");
    public static readonly Table0354 EAN_U09 = new("EAN_U09", "U09", "U09");
    public static readonly Table0354 EAR_U08 = new("EAR_U08", "U08", "U08");
    public static readonly Table0354 EDR_R07 = new("EDR_R07", "R07", "R07");
    public static readonly Table0354 EHC_E01 = new("EHC_E01", "E01", "E01");
    public static readonly Table0354 EHC_E02 = new("EHC_E02", "E02", "E02");
    public static readonly Table0354 EHC_E04 = new("EHC_E04", "E04", "E04");
    public static readonly Table0354 EHC_E10 = new("EHC_E10", "E10", "E10");
    public static readonly Table0354 EHC_E12 = new("EHC_E12", "E12", "E12");
    public static readonly Table0354 EHC_E13 = new("EHC_E13", "E13", "E13");
    public static readonly Table0354 EHC_E15 = new("EHC_E15", "E15", "E15");
    public static readonly Table0354 EHC_E20 = new("EHC_E20", "E20", "E20");
    public static readonly Table0354 EHC_E21 = new("EHC_E21", "E21", "E21");
    public static readonly Table0354 EHC_E24 = new("EHC_E24", "E24", "E24");
    public static readonly Table0354 ESR_U02 = new("ESR_U02", "U02", "U02");
    public static readonly Table0354 ESU_U01 = new("ESU_U01", "U01", "U01");
    public static readonly Table0354 INR_U06 = new("INR_U06", "U06", "U06");
    public static readonly Table0354 INU_U05 = new("INU_U05", "U05", "U05");
    public static readonly Table0354 LSU_U12 = new("LSU_U12", "U12, U13", "U12, U13");
    public static readonly Table0354 MDM_T01 = new("MDM_T01", "T01, T03, T05, T07, T09, T11", "T01, T03, T05, T07, T09, T11");
    public static readonly Table0354 MDM_T02 = new("MDM_T02", "T02, T04, T06, T08, T10", "T02, T04, T06, T08, T10");
    public static readonly Table0354 MFK_M01 = new("MFK_M01", "M01, M02, M03, M04, M05, M06, M07, M08, M09, M10, M11", "M01, M02, M03, M04, M05, M06, M07, M08, M09, M10, M11");
    public static readonly Table0354 MFN_M01 = new("MFN_M01", "MFN_M01", "MFN_M01");
    public static readonly Table0354 MFN_M02 = new("MFN_M02", "M02", "M02");
    public static readonly Table0354 MFN_M03 = new("MFN_M03", "M03", "M03");
    public static readonly Table0354 MFN_M04 = new("MFN_M04", "M04", "M04");
    public static readonly Table0354 MFN_M05 = new("MFN_M05", "M05", "M05");
    public static readonly Table0354 MFN_M06 = new("MFN_M06", "M06", "M06");
    public static readonly Table0354 MFN_M07 = new("MFN_M07", "M07", "M07");
    public static readonly Table0354 MFN_M08 = new("MFN_M08", "M08", "M08");
    public static readonly Table0354 MFN_M09 = new("MFN_M09", "M09", "M09");
    public static readonly Table0354 MFN_M10 = new("MFN_M10", "M10", "M10");
    public static readonly Table0354 MFN_M11 = new("MFN_M11", "M11", "M11");
    public static readonly Table0354 MFN_M12 = new("MFN_M12", "M12", "M12");
    public static readonly Table0354 MFN_M13 = new("MFN_M13", "M13", "M13");
    public static readonly Table0354 MFN_M15 = new("MFN_M15", "M15", "M15");
    public static readonly Table0354 MFN_M16 = new("MFN_M16", "M16", "M16");
    public static readonly Table0354 MFN_M17 = new("MFN_M17", "M17", "M17");
    public static readonly Table0354 MFQ_M01 = new("MFQ_M01", "M01, M02, M03, M04, M05, M06", "M01, M02, M03, M04, M05, M06");
    public static readonly Table0354 MFR_M01 = new("MFR_M01", "M01, M02, M03,", "M01, M02, M03,");
    public static readonly Table0354 MFR_M04 = new("MFR_M04", "M04", "M04");
    public static readonly Table0354 MFR_M05 = new("MFR_M05", "M05", "M05");
    public static readonly Table0354 MFR_M06 = new("MFR_M06", "M06", "M06");
    public static readonly Table0354 MFR_M07 = new("MFR_M07", "M07", "M07");
    public static readonly Table0354 NMD_N02 = new("NMD_N02", "N02", "N02");
    public static readonly Table0354 NMQ_N01 = new("NMQ_N01", "N01", "N01");
    /// <summary>
    /// Shares "N01" with NMQ_N01 on the line above. Searching "N01" returns NMQ_N01, since entries
    /// join List in declaration order.
    /// </summary>
    public static readonly Table0354 NMR_N01 = new("NMR_N01", "N01", "N01");
    public static readonly Table0354 OMB_O27 = new("OMB_O27", "O27", "O27");
    public static readonly Table0354 OMD_O03 = new("OMD_O03", "O03", "O03");
    public static readonly Table0354 OMG_O19 = new("OMG_O19", "O19", "O19");
    public static readonly Table0354 OMI_O23 = new("OMI_O23", "O23", "O23");
    public static readonly Table0354 OML_O21 = new("OML_O21", "O21", "O21");
    /// <summary>
    /// Description "O33" also appears on QBP_O33 and RSP_O33 further down. Because List keeps
    /// declaration order, GetTable0354("O33") returns this entry, and moving these lines would
    /// change that result.
    /// </summary>
    public static readonly Table0354 OML_O33 = new("OML_O33", "O33", "O33");
    public static readonly Table0354 OML_O35 = new("OML_O35", "O35", "O35");
    public static readonly Table0354 OML_O39 = new("OML_O39", "O39", "O39");
    public static readonly Table0354 OMN_O07 = new("OMN_O07", "O07", "O07");
    public static readonly Table0354 OMQ_O42 = new("OMQ_O42", "O42", "O42");
    public static readonly Table0354 OMP_O09 = new("OMP_O09", "O09", "O09");
    public static readonly Table0354 OMS_O05 = new("OMS_O05", "O05", "O05");
    public static readonly Table0354 OPL_O37 = new("OPL_O37", "O37", "O37");
    public static readonly Table0354 OPR_O38 = new("OPR_O38", "O38", "O38");
    public static readonly Table0354 OPU_R25 = new("OPU_R25", "R25", "R25");
    public static readonly Table0354 ORA_R41 = new("ORA_R41", "R41", "R41");
    public static readonly Table0354 ORA_R33 = new("ORA_R33", "R33", "R33");
    public static readonly Table0354 ORB_O28 = new("ORB_O28", "O28", "O28");
    public static readonly Table0354 ORD_O04 = new("ORD_O04", "O04", "O04");
    public static readonly Table0354 ORF_R04 = new("ORF_R04", "R04", "R04");
    public static readonly Table0354 ORG_O20 = new("ORG_O20", "O20", "O20");
    public static readonly Table0354 ORI_O24 = new("ORI_O24", "O24", "O24");
    public static readonly Table0354 ORL_O22 = new("ORL_O22", "O22", "O22");
    public static readonly Table0354 ORL_O34 = new("ORL_O34", "O34", "O34");
    public static readonly Table0354 ORL_O36 = new("ORL_O36", "O36", "O36");
    public static readonly Table0354 ORL_O40 = new("ORL_O40", "O40", "O40");
    public static readonly Table0354 ORM_O01 = new("ORM_O01", "O01", "O01");
    public static readonly Table0354 ORN_O08 = new("ORN_O08", "O08", "O08");
    public static readonly Table0354 ORP_O10 = new("ORP_O10", "O10", "O10");
    public static readonly Table0354 ORR_O02 = new("ORR_O02", "O02", "O02");
    public static readonly Table0354 ORS_O06 = new("ORS_O06", "O06", "O06");
    public static readonly Table0354 ORU_R01 = new("ORU_R01", "R01", "R01");
    public static readonly Table0354 ORU_R30 = new("ORU_R30", "R30", "R30");
    public static readonly Table0354 ORX_O43 = new("ORX_O43", "O43", "O43");
    public static readonly Table0354 OSM_R26 = new("OSM_R26", "R26", "R26");
    public static readonly Table0354 OSQ_Q06 = new("OSQ_Q06", "Q06", "Q06");
    public static readonly Table0354 OSR_Q06 = new("OSR_Q06", "Q06", "Q06");
    public static readonly Table0354 OSU_O41 = new("OSU_O41", "O41", "O41");
    public static readonly Table0354 OUL_R21 = new("OUL_R21", "R21", "R21");
    public static readonly Table0354 OUL_R22 = new("OUL_R22", "R22", "R22");
    public static readonly Table0354 OUL_R23 = new("OUL_R23", "R23", "R23");
    public static readonly Table0354 OUL_R24 = new("OUL_R24", "R24", "R24");
    public static readonly Table0354 PEX_P07 = new("PEX_P07", "P07, P08", "P07, P08");
    public static readonly Table0354 PGL_PC6 = new("PGL_PC6", "PC6, PC7, PC8", "PC6, PC7, PC8");
    public static readonly Table0354 PMU_B01 = new("PMU_B01", "B01, B02", "B01, B02");
    public static readonly Table0354 PMU_B03 = new("PMU_B03", "B03", "B03");
    public static readonly Table0354 PMU_B04 = new("PMU_B04", "B04, B05, B06", "B04, B05, B06");
    public static readonly Table0354 PMU_B07 = new("PMU_B07", "B07", "B07");
    public static readonly Table0354 PMU_B08 = new("PMU_B08", "B08", "B08");
    public static readonly Table0354 PPG_PCG = new("PPG_PCG", "PCC, PCG, PCH, PCJ", "PCC, PCG, PCH, PCJ");
    public static readonly Table0354 PPP_PCB = new("PPP_PCB", "PCB, PCD", "PCB, PCD");
    public static readonly Table0354 PPR_PC1 = new("PPR_PC1", "PC1, PC2, PC3", "PC1, PC2, PC3");
    public static readonly Table0354 PPT_PCL = new("PPT_PCL", "PCL", "PCL");
    public static readonly Table0354 PPV_PCA = new("PPV_PCA", "PCA", "PCA");
    public static readonly Table0354 PRR_PC5 = new("PRR_PC5", "PC5", "PC5");
    public static readonly Table0354 PTR_PCF = new("PTR_PCF", "PCF", "PCF");
    public static readonly Table0354 QBP_E03 = new("QBP_E03", "E03", "E03");
    public static readonly Table0354 QBP_E22 = new("QBP_E22", "E22", "E22");
    public static readonly Table0354 QBP_Q11 = new("QBP_Q11", "Q11", "Q11");
    public static readonly Table0354 QBP_Q13 = new("QBP_Q13", "Q13", "Q13");
    public static readonly Table0354 QBP_Q15 = new("QBP_Q15", "Q15", "Q15");
    public static readonly Table0354 QBP_O34 = new("QBP_O34", "O34", "O34");
    public static readonly Table0354 QBP_Q21 = new("QBP_Q21", "Q21, Q22, Q23,Q24, Q25", "Q21, Q22, Q23,Q24, Q25");
    public static readonly Table0354 QBP_O33 = new("QBP_O33", "O33", "O33");
    public static readonly Table0354 QBP_Z73 = new("QBP_Z73", "Z73", "Z73");
    public static readonly Table0354 QCK_Q02 = new("QCK_Q02", "Q02", "Q02");
    public static readonly Table0354 QCN_J01 = new("QCN_J01", "J01, J02", "J01, J02");
    /// <summary>
    /// Carries Description "A19", while ADR_A19 above uses its own code as Description. So
    /// GetTable0354("A19") returns this entry, not ADR_A19.
    /// </summary>
    public static readonly Table0354 QRY_A19 = new("QRY_A19", "A19", "A19");
    public static readonly Table0354 QRY_PC4 = new("QRY_PC4", "PC4, PC9, PCE, PCK", "PC4, PC9, PCE, PCK");
    public static readonly Table0354 QRY_Q01 = new("QRY_Q01", "Q01, Q26, Q27, Q28, Q29, Q30", "Q01, Q26, Q27, Q28, Q29, Q30");
    public static readonly Table0354 QRY_Q02 = new("QRY_Q02", "Q02", "Q02");
    public static readonly Table0354 QRY_R02 = new("QRY_R02", "R02", "R02");
    public static readonly Table0354 QRY_T12 = new("QRY_T12", "T12", "T12");
    public static readonly Table0354 QSB_Q16 = new("QSB_Q16", "Q16", "Q16");
    public static readonly Table0354 QVR_Q17 = new("QVR_Q17", "Q17", "Q17");
    public static readonly Table0354 RAR_RAR = new("RAR_RAR", "RAR", "RAR");
    public static readonly Table0354 RAS_O17 = new("RAS_O17", "O17", "O17");
    public static readonly Table0354 RCI_I05 = new("RCI_I05", "I05", "I05");
    public static readonly Table0354 RCL_I06 = new("RCL_I06", "I06", "I06");
    public static readonly Table0354 RDE_O11 = new("RDE_O11", "O11, O25", "O11, O25");
    public static readonly Table0354 RDR_RDR = new("RDR_RDR", "RDR", "RDR");
    public static readonly Table0354 RDS_O13 = new("RDS_O13", "O13", "O13");
    public static readonly Table0354 RDY_K15 = new("RDY_K15", "K15", "K15");
    public static readonly Table0354 REF_I12 = new("REF_I12", "I12, I13, I14, I15", "I12, I13, I14, I15");
    public static readonly Table0354 RER_RER = new("RER_RER", "RER", "RER");
    public static readonly Table0354 RGR_RGR = new("RGR_RGR", "RGR", "RGR");
    public static readonly Table0354 RGV_O15 = new("RGV_O15", "O15", "O15");
    public static readonly Table0354 ROR_ROR = new("ROR_ROR", "ROR", "ROR");
    public static readonly Table0354 RPA_I08 = new("RPA_I08", "I08, I09. I10, I11", "I08, I09. I10, I11");
    public static readonly Table0354 RPI_I01 = new("RPI_I01", "I01, I04", "I01, I04");
    /// <summary>
    /// Description "I04" is shared with RQP_I04 below, so a search for "I04" returns this entry.
    /// RPI_I01 lists I04 too, but only inside a longer string, which the whole-string comparison
    /// does not match.
    /// </summary>
    public static readonly Table0354 RPI_I04 = new("RPI_I04", "I04", "I04");
    public static readonly Table0354 RPL_I02 = new("RPL_I02", "I02", "I02");
    public static readonly Table0354 RPR_I03 = new("RPR_I03", "I03", "I03");
    public static readonly Table0354 RQA_I08 = new("RQA_I08", "I08, I09, I10, I11", "I08, I09, I10, I11");
    public static readonly Table0354 RQC_I05 = new("RQC_I05", "I05, I06", "I05, I06");
    public static readonly Table0354 RQI_I01 = new("RQI_I01", "I01, I02, I03, I07", "I01, I02, I03, I07");
    public static readonly Table0354 RQP_I04 = new("RQP_I04", "I04", "I04");
    public static readonly Table0354 RRA_O18 = new("RRA_O18", "O18", "O18");
    public static readonly Table0354 RRD_O14 = new("RRD_O14", "O14", "O14");
    public static readonly Table0354 RRE_O12 = new("RRE_O12", "O12, O26", "O12, O26");
    public static readonly Table0354 RRG_O16 = new("RRG_O16", "O16", "O16");
    public static readonly Table0354 RRI_I12 = new("RRI_I12", "I12, I13, I14, I15", "I12, I13, I14, I15");
    /// <summary>
    /// Several RSP entries repeat a Description of an earlier entry (E03, E22, O33, O34, Q11).
    /// Searching by those event codes therefore never returns an RSP entry; each is reached only by
    /// its Value, such as "RSP_E03".
    /// </summary>
    public static readonly Table0354 RSP_E03 = new("RSP_E03", "E03", "E03");
    public static readonly Table0354 RSP_E22 = new("RSP_E22", "E22", "E22");
    public static readonly Table0354 RSP_K11 = new("RSP_K11", "K11", "K11");
    public static readonly Table0354 RSP_K21 = new("RSP_K21", "K21", "K21");
    public static readonly Table0354 RSP_K22 = new("RSP_K22", "K22", "K22");
    public static readonly Table0354 RSP_K23 = new("RSP_K23", "K23, K24", "K23, K24");
    public static readonly Table0354 RSP_K25 = new("RSP_K25", "K25", "K25");
    public static readonly Table0354 RSP_K31 = new("RSP_K31", "K31", "K31");
    public static readonly Table0354 RSP_K32 = new("RSP_K32", "K32", "K32");
    public static readonly Table0354 RSP_O33 = new("RSP_O33", "O33", "O33");
    public static readonly Table0354 RSP_O34 = new("RSP_O34", "O34", "O34");
    public static readonly Table0354 RSP_Q11 = new("RSP_Q11", "Q11", "Q11");
    public static readonly Table0354 RSP_Z82 = new("RSP_Z82", "Z82", "Z82");
    public static readonly Table0354 RSP_Z86 = new("RSP_Z86", "Z86", "Z86");
    public static readonly Table0354 RSP_Z88 = new("RSP_Z88", "Z88", "Z88");
    public static readonly Table0354 RSP_Z90 = new("RSP_Z90", "Z90", "Z90");
    public static readonly Table0354 RTB_K13 = new("RTB_K13", "K13", "K13");
    public static readonly Table0354 RTB_Z74 = new("RTB_Z74", "Z74", "Z74");
    public static readonly Table0354 SDR_S31 = new("SDR_S31", "S31, S36", "S31, S36");
    public static readonly Table0354 SDR_S32 = new("SDR_S32", "S32, S37", "S32, S37");
    public static readonly Table0354 SIU_S12 = new("SIU_S12", "S12, S13, S14, S15, S16, S17, S18, S19, S20, S21, S22, S23, S24, S26", "S12, S13, S14, S15, S16, S17, S18, S19, S20, S21, S22, S23, S24, S26");
    public static readonly Table0354 SLR_S28 = new("SLR_S28", "S28, S29, S30, S34, S35", "S28, S29, S30, S34, S35");
    public static readonly Table0354 SQM_S25 = new("SQM_S25", "S25", "S25");
    public static readonly Table0354 SQR_S25 = new("SQR_S25", "S25", "S25");
    public static readonly Table0354 SRM_S01 = new("SRM_S01", "S01, S02, S03, S04, S05, S06, S07, S08, S09, S10, S11", "S01, S02, S03, S04, S05, S06, S07, S08, S09, S10, S11");
    /// <summary>
    /// Same Description as SRM_S01 above, so a search by that long event list returns SRM_S01, and
    /// this entry is found only as "SRR_S01".
    /// </summary>
    public static readonly Table0354 SRR_S01 = new("SRR_S01", "S01, S02, S03, S04, S05, S06, S07, S08, S09, S10, S11", "S01, S02, S03, S04, S05, S06, S07, S08, S09, S10, S11");
    public static readonly Table0354 SSR_U04 = new("SSR_U04", "U04", "U04");
    public static readonly Table0354 SSU_U03 = new("SSU_U03", "U03", "U03");
    public static readonly Table0354 STC_S33 = new("STC_S33", "S33", "S33");
    public static readonly Table0354 SUR_P09 = new("SUR_P09", "P09", "P09");
    public static readonly Table0354 TCU_U10 = new("TCU_U10", "U10, U11", "U10, U11");
    public static readonly Table0354 UDM_Q05 = new("UDM_Q05", "Q05", "Q05");
    public static readonly Table0354 VXQ_V01 = new("VXQ_V01", "V01", "V01");
    public static readonly Table0354 VXR_V03 = new("VXR_V03", "V03", "V03");
    public static readonly Table0354 VXU_V04 = new("VXU_V04", "V04", "V04");
    public static readonly Table0354 VXX_V02 = new("VXX_V02", "V02", "V02");
    /// <summary>
    /// Position in the list decides the result only when entries share a Value or Description. W01
    /// and W02 appear on no other entry, so these two are found the same wherever they sit.
    /// </summary>
    public static readonly Table0354 ORU_W01 = new("ORU_W01", "W01", "W01");
    public static readonly Table0354 QRF_W02 = new("QRF_W02", "W02", "W02");
    /// <summary>
    /// Public, so code outside the class can create more entries. Each one is appended to the
    /// shared List and becomes visible to GetTable0354, after all entries declared here. On any
    /// shared code or description the earlier entries win.
    /// </summary>
    public Table0354(string value, string description, string germanInterpretation)
    {
      Value = value;
      Description = description;
      GermanInterpretation = germanInterpretation;
      // Contains uses default reference equality here, since the class does not override Equals. A
      // freshly built instance is therefore never already present, and every constructor call adds
      // one element, even when its Value repeats an existing entry.
      if (!List.Contains(this))
      {
        List.Add(this);
      }
    }
    /// <summary>
    /// Returns null for null or empty input, or when nothing matches. Otherwise it returns the
    /// first entry in List whose Value or Description equals matchname, ignoring case. For example,
    /// "adt_a02" matches ADT_A02 by Value and "a02" matches it by Description, while "A01" returns
    /// null because ADT_A01's Description is the longer "A01, A04, A08, A13".
    /// </summary>
    public static Table0354? GetTable0354(string matchname)
    {
      // Stops null or empty queries before the scan. A string of spaces passes this check and
      // simply matches no entry.
      if (string.IsNullOrEmpty(matchname)) return null;
      // Each call is a linear pass over the whole list. OrdinalIgnoreCase compares characters
      // without culture rules, and FirstOrDefault stops at the first match, which makes
      // declaration order the tie-breaker.
      return List.Where(item => item != null)
        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                       string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
        .FirstOrDefault();
    }
    /// <summary>
    /// Returns Value so the text form round-trips through GetTable0354; ORU_R01 prints "ORU_R01",
    /// and that string finds it again.
    /// </summary>
    public override string ToString()
    {
      return Value;
    }
  }
}
