using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// One instance per code in a fixed table. Every instance built through the constructor, including
/// those built by callers, joins the shared List that lookups search.
/// </summary>
public class Table0396
{

    /// <summary>
    /// This must stay declared above the entries. Static fields initialise in textual order, so if
    /// it moved below them, the constructor would find it null when the entries are created and
    /// type initialisation would fail. Only the reference is readonly; the list itself can still be
    /// changed by any caller.
    /// </summary>
    public static readonly List<Table0396> List = [];

    /// <summary>
    /// This is the code that is matched and returned by ToString. It can be null when a caller
    /// constructs an entry with null, and such an entry is then matched only through its
    /// Description.
    /// </summary>
    public readonly string? Value;
    public readonly string? Description;
    /// <summary>
    /// Lookups never search this field. In this table it always equals the code, so it holds no
    /// German text to search anyway.
    /// </summary>
    public readonly string? GermanInterpretation;

    /// <summary>
    /// Value = "99zzz"; Description = "99zzz"; GermanInterpretation = "99zzz"; 
    /// </summary>
    public static readonly Table0396 zzz99 = new("99zzz", "99zzz", "99zzz");
    /// <summary>
    /// Value = "ACR"; Description = "ACR"; GermanInterpretation = "ACR"; 
    /// </summary>
    public static readonly Table0396 ACR = new("ACR", "ACR", "ACR");
    /// <summary>
    /// Value = "ACTCODE"; Description = "ACTCODE"; GermanInterpretation = "ACTCODE"; 
    /// </summary>
    public static readonly Table0396 ACTCODE = new("ACTCODE", "ACTCODE", "ACTCODE");
    /// <summary>
    /// Value = "ACTRELSS"; Description = "ACTRELSS"; GermanInterpretation = "ACTRELSS"; 
    /// </summary>
    public static readonly Table0396 ACTRELSS = new("ACTRELSS", "ACTRELSS", "ACTRELSS");
    /// <summary>
    /// Value = "ALPHAID2006"; Description = "ALPHAID2006"; GermanInterpretation = "ALPHAID2006"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2006 = new("ALPHAID2006", "ALPHAID2006", "ALPHAID2006");
    /// <summary>
    /// Value = "ALPHAID2007"; Description = "ALPHAID2007"; GermanInterpretation = "ALPHAID2007"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2007 = new("ALPHAID2007", "ALPHAID2007", "ALPHAID2007");
    /// <summary>
    /// Value = "ALPHAID2008"; Description = "ALPHAID2008"; GermanInterpretation = "ALPHAID2008"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2008 = new("ALPHAID2008", "ALPHAID2008", "ALPHAID2008");
    /// <summary>
    /// Value = "ALPHAID2009"; Description = "ALPHAID2009"; GermanInterpretation = "ALPHAID2009"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2009 = new("ALPHAID2009", "ALPHAID2009", "ALPHAID2009");
    /// <summary>
    /// Value = "ALPHAID2010"; Description = "ALPHAID2010"; GermanInterpretation = "ALPHAID2010"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2010 = new("ALPHAID2010", "ALPHAID2010", "ALPHAID2010");
    /// <summary>
    /// Value = "ALPHAID2011"; Description = "ALPHAID2011"; GermanInterpretation = "ALPHAID2011"; 
    /// </summary>
    public static readonly Table0396 ALPHAID2011 = new("ALPHAID2011", "ALPHAID2011", "ALPHAID2011");
    /// <summary>
    /// Value = "AMTv2"; Description = "AMTv2"; GermanInterpretation = "AMTv2"; 
    /// </summary>
    public static readonly Table0396 AMTv2 = new("AMTv2", "AMTv2", "AMTv2");
    /// <summary>
    /// Value = "ANS+"; Description = "ANS+"; GermanInterpretation = "ANS+"; 
    /// </summary>
    public static readonly Table0396 ANSPlus = new("ANS+", "ANS+", "ANS+");
    /// <summary>
    /// Value = "ART"; Description = "ART"; GermanInterpretation = "ART"; 
    /// </summary>
    public static readonly Table0396 ART = new("ART", "ART", "ART");
    /// <summary>
    /// Value = "AS4"; Description = "AS4"; GermanInterpretation = "AS4"; 
    /// </summary>
    public static readonly Table0396 AS4 = new("AS4", "AS4", "AS4");
    /// <summary>
    /// Value = "AS4E"; Description = "AS4E"; GermanInterpretation = "AS4E"; 
    /// </summary>
    public static readonly Table0396 AS4E = new("AS4E", "AS4E", "AS4E");
    /// <summary>
    /// Value = "ATC"; Description = "ATC"; GermanInterpretation = "ATC"; 
    /// </summary>
    public static readonly Table0396 ATC = new("ATC", "ATC", "ATC");
    /// <summary>
    /// Value = "C4"; Description = "C4"; GermanInterpretation = "C4"; 
    /// </summary>
    public static readonly Table0396 C4 = new("C4", "C4", "C4");
    /// <summary>
    /// Value = "C5"; Description = "C5"; GermanInterpretation = "C5"; 
    /// </summary>
    public static readonly Table0396 C5 = new("C5", "C5", "C5");
    /// <summary>
    /// Value = "CAPECC"; Description = "CAPECC"; GermanInterpretation = "CAPECC"; 
    /// </summary>
    public static readonly Table0396 CAPECC = new("CAPECC", "CAPECC", "CAPECC");
    /// <summary>
    /// Value = "CAS"; Description = "CAS"; GermanInterpretation = "CAS"; 
    /// </summary>
    public static readonly Table0396 CAS = new("CAS", "CAS", "CAS");
    /// <summary>
    /// Value = "CCC"; Description = "CCC"; GermanInterpretation = "CCC"; 
    /// </summary>
    public static readonly Table0396 CCC = new("CCC", "CCC", "CCC");
    /// <summary>
    /// Value = "CD2"; Description = "CD2"; GermanInterpretation = "CD2"; 
    /// </summary>
    public static readonly Table0396 CD2 = new("CD2", "CD2", "CD2");
    /// <summary>
    /// Value = "CDCA"; Description = "CDCA"; GermanInterpretation = "CDCA"; 
    /// </summary>
    public static readonly Table0396 CDCA = new("CDCA", "CDCA", "CDCA");
    /// <summary>
    /// Value = "CDCEDACUITY"; Description = "CDCEDACUITY"; GermanInterpretation = "CDCEDACUITY"; 
    /// </summary>
    public static readonly Table0396 CDCEDACUITY = new("CDCEDACUITY", "CDCEDACUITY", "CDCEDACUITY");
    /// <summary>
    /// Value = "cdcgs1vis"; Description = "cdcgs1vis"; GermanInterpretation = "cdcgs1vis"; 
    /// </summary>
    public static readonly Table0396 cdcgs1vis = new("cdcgs1vis", "cdcgs1vis", "cdcgs1vis");
    /// <summary>
    /// Value = "CDCINDUSTRY2010"; Description = "CDCINDUSTRY2010"; GermanInterpretation = "CDCINDUSTRY2010"; 
    /// </summary>
    public static readonly Table0396 CDCINDUSTRY2010 = new("CDCINDUSTRY2010", "CDCINDUSTRY2010", "CDCINDUSTRY2010");
    /// <summary>
    /// Value = "CDCM"; Description = "CDCM"; GermanInterpretation = "CDCM"; 
    /// </summary>
    public static readonly Table0396 CDCM = new("CDCM", "CDCM", "CDCM");
    /// <summary>
    /// Value = "CDCNHSN"; Description = "CDCNHSN"; GermanInterpretation = "CDCNHSN"; 
    /// </summary>
    public static readonly Table0396 CDCNHSN = new("CDCNHSN", "CDCNHSN", "CDCNHSN");
    /// <summary>
    /// Value = "CDCOBS"; Description = "CDCOBS"; GermanInterpretation = "CDCOBS"; 
    /// </summary>
    public static readonly Table0396 CDCOBS = new("CDCOBS", "CDCOBS", "CDCOBS");
    /// <summary>
    /// Value = "CDCOCCUPATION2010"; Description = "CDCOCCUPATION2010"; GermanInterpretation = "CDCOCCUPATION2010"; 
    /// </summary>
    public static readonly Table0396 CDCOCCUPATION2010 = new("CDCOCCUPATION2010", "CDCOCCUPATION2010", "CDCOCCUPATION2010");
    /// <summary>
    /// Value = "CDCODH"; Description = "CDCODH"; GermanInterpretation = "CDCODH"; 
    /// </summary>
    public static readonly Table0396 CDCODH = new("CDCODH", "CDCODH", "CDCODH");
    /// <summary>
    /// Value = "CDCPHINVS"; Description = "CDCPHINVS"; GermanInterpretation = "CDCPHINVS"; 
    /// </summary>
    public static readonly Table0396 CDCPHINVS = new("CDCPHINVS", "CDCPHINVS", "CDCPHINVS");
    /// <summary>
    /// Value = "CDCREC"; Description = "CDCREC"; GermanInterpretation = "CDCREC"; 
    /// </summary>
    public static readonly Table0396 CDCREC = new("CDCREC", "CDCREC", "CDCREC");
    /// <summary>
    /// Value = "CDS"; Description = "CDS"; GermanInterpretation = "CDS"; 
    /// </summary>
    public static readonly Table0396 CDS = new("CDS", "CDS", "CDS");
    /// <summary>
    /// Value = "CE"; Description = "CE"; GermanInterpretation = "CE"; 
    /// </summary>
    public static readonly Table0396 CE = new("CE", "CE", "CE");
    /// <summary>
    /// Value = "Chrom-Loc"; Description = "Chrom-Loc"; GermanInterpretation = "Chrom-Loc"; 
    /// </summary>
    public static readonly Table0396 Chrom_Loc = new("Chrom-Loc", "Chrom-Loc", "Chrom-Loc");
    /// <summary>
    /// Value = "CLINVAR-V"; Description = "CLINVAR-V"; GermanInterpretation = "CLINVAR-V"; 
    /// </summary>
    public static readonly Table0396 CLINVAR_V = new("CLINVAR-V", "CLINVAR-V", "CLINVAR-V");
    /// <summary>
    /// Value = "CLP"; Description = "CLP"; GermanInterpretation = "CLP"; 
    /// </summary>
    public static readonly Table0396 CLP = new("CLP", "CLP", "CLP");
    /// <summary>
    /// Value = "CMSOEC"; Description = "CMSOEC"; GermanInterpretation = "CMSOEC"; 
    /// </summary>
    public static readonly Table0396 CMSOEC = new("CMSOEC", "CMSOEC", "CMSOEC");
    /// <summary>
    /// Value = "CMSOMC"; Description = "CMSOMC"; GermanInterpretation = "CMSOMC"; 
    /// </summary>
    public static readonly Table0396 CMSOMC = new("CMSOMC", "CMSOMC", "CMSOMC");
    /// <summary>
    /// Value = "COSMIC-Smpl"; Description = "COSMIC-Smpl"; GermanInterpretation = "COSMIC-Smpl"; 
    /// </summary>
    public static readonly Table0396 COSMIC_Smpl = new("COSMIC-Smpl", "COSMIC-Smpl", "COSMIC-Smpl");
    /// <summary>
    /// Value = "COSMIC-Strc"; Description = "COSMIC-Strc"; GermanInterpretation = "COSMIC-Strc"; 
    /// </summary>
    public static readonly Table0396 COSMIC_Strc = new("COSMIC-Strc", "COSMIC-Strc", "COSMIC-Strc");
    /// <summary>
    /// Value = "CPTM"; Description = "CPTM"; GermanInterpretation = "CPTM"; 
    /// </summary>
    public static readonly Table0396 CPTM = new("CPTM", "CPTM", "CPTM");
    /// <summary>
    /// Value = "CST"; Description = "CST"; GermanInterpretation = "CST"; 
    /// </summary>
    public static readonly Table0396 CST = new("CST", "CST", "CST");
    /// <summary>
    /// Value = "CVX"; Description = "CVX"; GermanInterpretation = "CVX"; 
    /// </summary>
    public static readonly Table0396 CVX = new("CVX", "CVX", "CVX");
    /// <summary>
    /// Value = "dbVar-GL"; Description = "dbVar-GL"; GermanInterpretation = "dbVar-GL"; 
    /// </summary>
    public static readonly Table0396 dbVar_GL = new("dbVar-GL", "dbVar-GL", "dbVar-GL");
    /// <summary>
    /// Value = "dbVar-som"; Description = "dbVar-som"; GermanInterpretation = "dbVar-som"; 
    /// </summary>
    public static readonly Table0396 dbVar_som = new("dbVar-som", "dbVar-som", "dbVar-som");
    /// <summary>
    /// Value = "DCM"; Description = "DCM"; GermanInterpretation = "DCM"; 
    /// </summary>
    public static readonly Table0396 DCM = new("DCM", "DCM", "DCM");
    /// <summary>
    /// Value = "E"; Description = "E"; GermanInterpretation = "E"; 
    /// </summary>
    public static readonly Table0396 E = new("E", "E", "E");
    /// <summary>
    /// Value = "E5"; Description = "E5"; GermanInterpretation = "E5"; 
    /// </summary>
    public static readonly Table0396 E5 = new("E5", "E5", "E5");
    /// <summary>
    /// Value = "E6"; Description = "E6"; GermanInterpretation = "E6"; 
    /// </summary>
    public static readonly Table0396 E6 = new("E6", "E6", "E6");
    /// <summary>
    /// Value = "E7"; Description = "E7"; GermanInterpretation = "E7"; 
    /// </summary>
    public static readonly Table0396 E7 = new("E7", "E7", "E7");
    /// <summary>
    /// Value = "EDLEVEL"; Description = "EDLEVEL"; GermanInterpretation = "EDLEVEL"; 
    /// </summary>
    public static readonly Table0396 EDLEVEL = new("EDLEVEL", "EDLEVEL", "EDLEVEL");
    /// <summary>
    /// Value = "ensembl-G"; Description = "ensembl-G"; GermanInterpretation = "ensembl-G"; 
    /// </summary>
    public static readonly Table0396 ensembl_G = new("ensembl-G", "ensembl-G", "ensembl-G");
    /// <summary>
    /// Value = "Ensembl-P"; Description = "Ensembl-P"; GermanInterpretation = "Ensembl-P"; 
    /// </summary>
    public static readonly Table0396 Ensembl_P = new("Ensembl-P", "Ensembl-P", "Ensembl-P");
    /// <summary>
    /// Value = "ensembl-T"; Description = "ensembl-T"; GermanInterpretation = "ensembl-T"; 
    /// </summary>
    public static readonly Table0396 ensembl_T = new("ensembl-T", "ensembl-T", "ensembl-T");
    /// <summary>
    /// Value = "ENTITYCODE"; Description = "ENTITYCODE"; GermanInterpretation = "ENTITYCODE"; 
    /// </summary>
    public static readonly Table0396 ENTITYCODE = new("ENTITYCODE", "ENTITYCODE", "ENTITYCODE");
    /// <summary>
    /// Value = "ENTITYHDLG"; Description = "ENTITYHDLG"; GermanInterpretation = "ENTITYHDLG"; 
    /// </summary>
    public static readonly Table0396 ENTITYHDLG = new("ENTITYHDLG", "ENTITYHDLG", "ENTITYHDLG");
    /// <summary>
    /// Value = "ENZC"; Description = "ENZC"; GermanInterpretation = "ENZC"; 
    /// </summary>
    public static readonly Table0396 ENZC = new("ENZC", "ENZC", "ENZC");
    /// <summary>
    /// Value = "EPASRS"; Description = "EPASRS"; GermanInterpretation = "EPASRS"; 
    /// </summary>
    public static readonly Table0396 EPASRS = new("EPASRS", "EPASRS", "EPASRS");
    /// <summary>
    /// Value = "FDAUNII"; Description = "FDAUNII"; GermanInterpretation = "FDAUNII"; 
    /// </summary>
    public static readonly Table0396 FDAUNII = new("FDAUNII", "FDAUNII", "FDAUNII");
    /// <summary>
    /// Value = "FDDC"; Description = "FDDC"; GermanInterpretation = "FDDC"; 
    /// </summary>
    public static readonly Table0396 FDDC = new("FDDC", "FDDC", "FDDC");
    /// <summary>
    /// Value = "FDDX"; Description = "FDDX"; GermanInterpretation = "FDDX"; 
    /// </summary>
    public static readonly Table0396 FDDX = new("FDDX", "FDDX", "FDDX");
    /// <summary>
    /// Value = "FDK"; Description = "FDK"; GermanInterpretation = "FDK"; 
    /// </summary>
    public static readonly Table0396 FDK = new("FDK", "FDK", "FDK");
    /// <summary>
    /// Value = "FIPS5_2"; Description = "FIPS5_2"; GermanInterpretation = "FIPS5_2"; 
    /// </summary>
    public static readonly Table0396 FIPS5_2 = new("FIPS5_2", "FIPS5_2", "FIPS5_2");
    /// <summary>
    /// Value = "FIPS55_3"; Description = "FIPS55_3"; GermanInterpretation = "FIPS55_3"; 
    /// </summary>
    public static readonly Table0396 FIPS55_3 = new("FIPS55_3", "FIPS55_3", "FIPS55_3");
    /// <summary>
    /// Value = "FIPS6_4"; Description = "FIPS6_4"; GermanInterpretation = "FIPS6_4"; 
    /// </summary>
    public static readonly Table0396 FIPS6_4 = new("FIPS6_4", "FIPS6_4", "FIPS6_4");
    /// <summary>
    /// Value = "GDRG2004"; Description = "GDRG2004"; GermanInterpretation = "GDRG2004"; 
    /// </summary>
    public static readonly Table0396 GDRG2004 = new("GDRG2004", "GDRG2004", "GDRG2004");
    /// <summary>
    /// Value = "GDRG2005"; Description = "GDRG2005"; GermanInterpretation = "GDRG2005"; 
    /// </summary>
    public static readonly Table0396 GDRG2005 = new("GDRG2005", "GDRG2005", "GDRG2005");
    /// <summary>
    /// Value = "GDRG2006"; Description = "GDRG2006"; GermanInterpretation = "GDRG2006"; 
    /// </summary>
    public static readonly Table0396 GDRG2006 = new("GDRG2006", "GDRG2006", "GDRG2006");
    /// <summary>
    /// Value = "GDRG2007"; Description = "GDRG2007"; GermanInterpretation = "GDRG2007"; 
    /// </summary>
    public static readonly Table0396 GDRG2007 = new("GDRG2007", "GDRG2007", "GDRG2007");
    /// <summary>
    /// Value = "GDRG2008"; Description = "GDRG2008"; GermanInterpretation = "GDRG2008"; 
    /// </summary>
    public static readonly Table0396 GDRG2008 = new("GDRG2008", "GDRG2008", "GDRG2008");
    /// <summary>
    /// Value = "GDRG2009"; Description = "GDRG2009"; GermanInterpretation = "GDRG2009"; 
    /// </summary>
    public static readonly Table0396 GDRG2009 = new("GDRG2009", "GDRG2009", "GDRG2009");
    /// <summary>
    /// Value = "GMDC2004"; Description = "GMDC2004"; GermanInterpretation = "GMDC2004"; 
    /// </summary>
    public static readonly Table0396 GMDC2004 = new("GMDC2004", "GMDC2004", "GMDC2004");
    /// <summary>
    /// Value = "GMDC2005"; Description = "GMDC2005"; GermanInterpretation = "GMDC2005"; 
    /// </summary>
    public static readonly Table0396 GMDC2005 = new("GMDC2005", "GMDC2005", "GMDC2005");
    /// <summary>
    /// Value = "GMDC2006"; Description = "GMDC2006"; GermanInterpretation = "GMDC2006"; 
    /// </summary>
    public static readonly Table0396 GMDC2006 = new("GMDC2006", "GMDC2006", "GMDC2006");
    /// <summary>
    /// Value = "GMDC2007"; Description = "GMDC2007"; GermanInterpretation = "GMDC2007"; 
    /// </summary>
    public static readonly Table0396 GMDC2007 = new("GMDC2007", "GMDC2007", "GMDC2007");
    /// <summary>
    /// Value = "GMDC2008"; Description = "GMDC2008"; GermanInterpretation = "GMDC2008"; 
    /// </summary>
    public static readonly Table0396 GMDC2008 = new("GMDC2008", "GMDC2008", "GMDC2008");
    /// <summary>
    /// Value = "GMDC2009"; Description = "GMDC2009"; GermanInterpretation = "GMDC2009"; 
    /// </summary>
    public static readonly Table0396 GMDC2009 = new("GMDC2009", "GMDC2009", "GMDC2009");
    /// <summary>
    /// Value = "HB"; Description = "HB"; GermanInterpretation = "HB"; 
    /// </summary>
    public static readonly Table0396 HB = new("HB", "HB", "HB");
    /// <summary>
    /// Value = "HCPCS"; Description = "HCPCS"; GermanInterpretation = "HCPCS"; 
    /// </summary>
    public static readonly Table0396 HCPCS = new("HCPCS", "HCPCS", "HCPCS");
    /// <summary>
    /// Value = "HCPT"; Description = "HCPT"; GermanInterpretation = "HCPT"; 
    /// </summary>
    public static readonly Table0396 HCPT = new("HCPT", "HCPT", "HCPT");
    /// <summary>
    /// Value = "HGNC-Symb"; Description = "HGNC-Symb"; GermanInterpretation = "HGNC-Symb"; 
    /// </summary>
    public static readonly Table0396 HGNC_Symb = new("HGNC-Symb", "HGNC-Symb", "HGNC-Symb");
    /// <summary>
    /// Value = "HGVS.c"; Description = "HGVS.c"; GermanInterpretation = "HGVS.c"; 
    /// </summary>
    public static readonly Table0396 HGVS_c = new("HGVS.c", "HGVS.c", "HGVS.c");
    /// <summary>
    /// Value = "HGVS.g"; Description = "HGVS.g"; GermanInterpretation = "HGVS.g"; 
    /// </summary>
    public static readonly Table0396 HGVS_g = new("HGVS.g", "HGVS.g", "HGVS.g");
    /// <summary>
    /// Value = "HGVS.p"; Description = "HGVS.p"; GermanInterpretation = "HGVS.p"; 
    /// </summary>
    public static readonly Table0396 HGVS_p = new("HGVS.p", "HGVS.p", "HGVS.p");
    /// <summary>
    /// Value = "HHC"; Description = "HHC"; GermanInterpretation = "HHC"; 
    /// </summary>
    public static readonly Table0396 HHC = new("HHC", "HHC", "HHC");
    /// <summary>
    /// Value = "HI"; Description = "HI"; GermanInterpretation = "HI"; 
    /// </summary>
    public static readonly Table0396 HI = new("HI", "HI", "HI");
    /// <summary>
    /// Value = "HL7nnnn"; Description = "HL7nnnn"; GermanInterpretation = "HL7nnnn"; 
    /// </summary>
    public static readonly Table0396 HL7nnnn = new("HL7nnnn", "HL7nnnn", "HL7nnnn");
    /// <summary>
    /// Value = "HOT"; Description = "HOT"; GermanInterpretation = "HOT"; 
    /// </summary>
    public static readonly Table0396 HOT = new("HOT", "HOT", "HOT");
    /// <summary>
    /// Value = "HPC"; Description = "HPC"; GermanInterpretation = "HPC"; 
    /// </summary>
    public static readonly Table0396 HPC = new("HPC", "HPC", "HPC");
    /// <summary>
    /// Value = "HSLOC"; Description = "HSLOC"; GermanInterpretation = "HSLOC"; 
    /// </summary>
    public static readonly Table0396 HSLOC = new("HSLOC", "HSLOC", "HSLOC");
    /// <summary>
    /// Value = "I10"; Description = "I10"; GermanInterpretation = "I10"; 
    /// </summary>
    public static readonly Table0396 I10 = new("I10", "I10", "I10");
    /// <summary>
    /// Value = "I10C"; Description = "I10C"; GermanInterpretation = "I10C"; 
    /// </summary>
    public static readonly Table0396 I10C = new("I10C", "I10C", "I10C");
    /// <summary>
    /// Value = "I10G2004"; Description = "I10G2004"; GermanInterpretation = "I10G2004"; 
    /// </summary>
    public static readonly Table0396 I10G2004 = new("I10G2004", "I10G2004", "I10G2004");
    /// <summary>
    /// Value = "I10G2005"; Description = "I10G2005"; GermanInterpretation = "I10G2005"; 
    /// </summary>
    public static readonly Table0396 I10G2005 = new("I10G2005", "I10G2005", "I10G2005");
    /// <summary>
    /// Value = "I10G2006"; Description = "I10G2006"; GermanInterpretation = "I10G2006"; 
    /// </summary>
    public static readonly Table0396 I10G2006 = new("I10G2006", "I10G2006", "I10G2006");
    /// <summary>
    /// Value = "I10P"; Description = "I10P"; GermanInterpretation = "I10P"; 
    /// </summary>
    public static readonly Table0396 I10P = new("I10P", "I10P", "I10P");
    /// <summary>
    /// Value = "I10P0"; Description = "I10P0"; GermanInterpretation = "I10P0"; 
    /// </summary>
    public static readonly Table0396 I10P0 = new("I10P0", "I10P0", "I10P0");
    /// <summary>
    /// Value = "I9"; Description = "I9"; GermanInterpretation = "I9"; 
    /// </summary>
    public static readonly Table0396 I9 = new("I9", "I9", "I9");
    /// <summary>
    /// Value = "I9C"; Description = "I9C"; GermanInterpretation = "I9C"; 
    /// </summary>
    public static readonly Table0396 I9C = new("I9C", "I9C", "I9C");
    /// <summary>
    /// Value = "I9CDX"; Description = "I9CDX"; GermanInterpretation = "I9CDX"; 
    /// </summary>
    public static readonly Table0396 I9CDX = new("I9CDX", "I9CDX", "I9CDX");
    /// <summary>
    /// Value = "I9CP"; Description = "I9CP"; GermanInterpretation = "I9CP"; 
    /// </summary>
    public static readonly Table0396 I9CP = new("I9CP", "I9CP", "I9CP");
    /// <summary>
    /// Value = "IBT"; Description = "IBT"; GermanInterpretation = "IBT"; 
    /// </summary>
    public static readonly Table0396 IBT = new("IBT", "IBT", "IBT");
    /// <summary>
    /// Value = "IBT0001"; Description = "IBT0001"; GermanInterpretation = "IBT0001"; 
    /// </summary>
    public static readonly Table0396 IBT0001 = new("IBT0001", "IBT0001", "IBT0001");
    /// <summary>
    /// Value = "IBTnnnn"; Description = "IBTnnnn"; GermanInterpretation = "IBTnnnn"; 
    /// </summary>
    public static readonly Table0396 IBTnnnn = new("IBTnnnn", "IBTnnnn", "IBTnnnn");
    /// <summary>
    /// Value = "IC2"; Description = "IC2"; GermanInterpretation = "IC2"; 
    /// </summary>
    public static readonly Table0396 IC2 = new("IC2", "IC2", "IC2");
    /// <summary>
    /// Value = "ICD10AM"; Description = "ICD10AM"; GermanInterpretation = "ICD10AM"; 
    /// </summary>
    public static readonly Table0396 ICD10AM = new("ICD10AM", "ICD10AM", "ICD10AM");
    /// <summary>
    /// Value = "ICD10CA"; Description = "ICD10CA"; GermanInterpretation = "ICD10CA"; 
    /// </summary>
    public static readonly Table0396 ICD10CA = new("ICD10CA", "ICD10CA", "ICD10CA");
    /// <summary>
    /// Value = "ICD10GM2007"; Description = "ICD10GM2007"; GermanInterpretation = "ICD10GM2007"; 
    /// </summary>
    public static readonly Table0396 ICD10GM2007 = new("ICD10GM2007", "ICD10GM2007", "ICD10GM2007");
    /// <summary>
    /// Value = "ICD10GM2008"; Description = "ICD10GM2008"; GermanInterpretation = "ICD10GM2008"; 
    /// </summary>
    public static readonly Table0396 ICD10GM2008 = new("ICD10GM2008", "ICD10GM2008", "ICD10GM2008");
    /// <summary>
    /// Value = "ICD10GM2009"; Description = "ICD10GM2009"; GermanInterpretation = "ICD10GM2009"; 
    /// </summary>
    public static readonly Table0396 ICD10GM2009 = new("ICD10GM2009", "ICD10GM2009", "ICD10GM2009");
    /// <summary>
    /// Value = "ICD10GM2010"; Description = "ICD10GM2010"; GermanInterpretation = "ICD10GM2010"; 
    /// </summary>
    public static readonly Table0396 ICD10GM2010 = new("ICD10GM2010", "ICD10GM2010", "ICD10GM2010");
    /// <summary>
    /// Value = "ICD10GM2011"; Description = "ICD10GM2011"; GermanInterpretation = "ICD10GM2011"; 
    /// </summary>
    public static readonly Table0396 ICD10GM2011 = new("ICD10GM2011", "ICD10GM2011", "ICD10GM2011");
    /// <summary>
    /// Value = "ICDO"; Description = "ICDO"; GermanInterpretation = "ICDO"; 
    /// </summary>
    public static readonly Table0396 ICDO = new("ICDO", "ICDO", "ICDO");
    /// <summary>
    /// Value = "ICDO2"; Description = "ICDO2"; GermanInterpretation = "ICDO2"; 
    /// </summary>
    public static readonly Table0396 ICDO2 = new("ICDO2", "ICDO2", "ICDO2");
    /// <summary>
    /// Value = "ICDO3"; Description = "ICDO3"; GermanInterpretation = "ICDO3"; 
    /// </summary>
    public static readonly Table0396 ICDO3 = new("ICDO3", "ICDO3", "ICDO3");
    /// <summary>
    /// Value = "ICF"; Description = "ICF"; GermanInterpretation = "ICF"; 
    /// </summary>
    public static readonly Table0396 ICF = new("ICF", "ICF", "ICF");
    /// <summary>
    /// Value = "ICS"; Description = "ICS"; GermanInterpretation = "ICS"; 
    /// </summary>
    public static readonly Table0396 ICS = new("ICS", "ICS", "ICS");
    /// <summary>
    /// Value = "ICSD"; Description = "ICSD"; GermanInterpretation = "ICSD"; 
    /// </summary>
    public static readonly Table0396 ICSD = new("ICSD", "ICSD", "ICSD");
    /// <summary>
    /// Value = "IHELAW"; Description = "IHELAW"; GermanInterpretation = "IHELAW"; 
    /// </summary>
    public static readonly Table0396 IHELAW = new("IHELAW", "IHELAW", "IHELAW");
    /// <summary>
    /// Value = "ISCN"; Description = "ISCN"; GermanInterpretation = "ISCN"; 
    /// </summary>
    public static readonly Table0396 ISCN = new("ISCN", "ISCN", "ISCN");
    /// <summary>
    /// Value = "ISO+"; Description = "ISO+"; GermanInterpretation = "ISO+"; 
    /// </summary>
    public static readonly Table0396 ISOPlus = new("ISO+", "ISO+", "ISO+");
    /// <summary>
    /// Value = "ISO3166_1"; Description = "ISO3166_1"; GermanInterpretation = "ISO3166_1"; 
    /// </summary>
    public static readonly Table0396 ISO3166_1 = new("ISO3166_1", "ISO3166_1", "ISO3166_1");
    /// <summary>
    /// Value = "ISO3166_2"; Description = "ISO3166_2"; GermanInterpretation = "ISO3166_2"; 
    /// </summary>
    public static readonly Table0396 ISO3166_2 = new("ISO3166_2", "ISO3166_2", "ISO3166_2");
    /// <summary>
    /// Value = "ISO4217"; Description = "ISO4217"; GermanInterpretation = "ISO4217"; 
    /// </summary>
    public static readonly Table0396 ISO4217 = new("ISO4217", "ISO4217", "ISO4217");
    /// <summary>
    /// Value = "ISO639"; Description = "ISO639"; GermanInterpretation = "ISO639"; 
    /// </summary>
    public static readonly Table0396 ISO639 = new("ISO639", "ISO639", "ISO639");
    /// <summary>
    /// Value = "ISO"; Description = "ISO"; GermanInterpretation = "ISO"; 
    /// </summary>
    public static readonly Table0396 ISO = new("ISO", "ISO", "ISO");
    /// <summary>
    /// Value = "ISOnnnn"; Description = "ISOnnnn"; GermanInterpretation = "ISOnnnn"; 
    /// </summary>
    public static readonly Table0396 ISOnnnn = new("ISOnnnn", "ISOnnnn", "ISOnnnn");
    /// <summary>
    /// Value = "ITIS"; Description = "ITIS"; GermanInterpretation = "ITIS"; 
    /// </summary>
    public static readonly Table0396 ITIS = new("ITIS", "ITIS", "ITIS");
    /// <summary>
    /// Value = "IUPC"; Description = "IUPC"; GermanInterpretation = "IUPC"; 
    /// </summary>
    public static readonly Table0396 IUPC = new("IUPC", "IUPC", "IUPC");
    /// <summary>
    /// Value = "IUPP"; Description = "IUPP"; GermanInterpretation = "IUPP"; 
    /// </summary>
    public static readonly Table0396 IUPP = new("IUPP", "IUPP", "IUPP");
    /// <summary>
    /// Value = "JC10"; Description = "JC10"; GermanInterpretation = "JC10"; 
    /// </summary>
    public static readonly Table0396 JC10 = new("JC10", "JC10", "JC10");
    /// <summary>
    /// Value = "JC8"; Description = "JC8"; GermanInterpretation = "JC8"; 
    /// </summary>
    public static readonly Table0396 JC8 = new("JC8", "JC8", "JC8");
    /// <summary>
    /// Value = "JJ1017"; Description = "JJ1017"; GermanInterpretation = "JJ1017"; 
    /// </summary>
    public static readonly Table0396 JJ1017 = new("JJ1017", "JJ1017", "JJ1017");
    /// <summary>
    /// Value = "L"; Description = "L"; GermanInterpretation = "L"; 
    /// </summary>
    public static readonly Table0396 L = new("L", "L", "L");
    /// <summary>
    /// Value = "LANGUAL"; Description = "LANGUAL"; GermanInterpretation = "LANGUAL"; 
    /// </summary>
    public static readonly Table0396 LANGUAL = new("LANGUAL", "LANGUAL", "LANGUAL");
    /// <summary>
    /// Value = "LB"; Description = "LB"; GermanInterpretation = "LB"; 
    /// </summary>
    public static readonly Table0396 LB = new("LB", "LB", "LB");
    /// <summary>
    /// Value = "LN"; Description = "LN"; GermanInterpretation = "LN"; 
    /// </summary>
    public static readonly Table0396 LN = new("LN", "LN", "LN");
    /// <summary>
    /// Value = "LRG-RefSeq"; Description = "LRG-RefSeq"; GermanInterpretation = "LRG-RefSeq"; 
    /// </summary>
    public static readonly Table0396 LRG_RefSeq = new("LRG-RefSeq", "LRG-RefSeq", "LRG-RefSeq");
    /// <summary>
    /// Value = "MCD"; Description = "MCD"; GermanInterpretation = "MCD"; 
    /// </summary>
    public static readonly Table0396 MCD = new("MCD", "MCD", "MCD");
    /// <summary>
    /// Value = "MCR"; Description = "MCR"; GermanInterpretation = "MCR"; 
    /// </summary>
    public static readonly Table0396 MCR = new("MCR", "MCR", "MCR");
    /// <summary>
    /// Value = "MDC"; Description = "MDC"; GermanInterpretation = "MDC"; 
    /// </summary>
    public static readonly Table0396 MDC = new("MDC", "MDC", "MDC");
    /// <summary>
    /// Value = "MDDX"; Description = "MDDX"; GermanInterpretation = "MDDX"; 
    /// </summary>
    public static readonly Table0396 MDDX = new("MDDX", "MDDX", "MDDX");
    /// <summary>
    /// Value = "MEDC"; Description = "MEDC"; GermanInterpretation = "MEDC"; 
    /// </summary>
    public static readonly Table0396 MEDC = new("MEDC", "MEDC", "MEDC");
    /// <summary>
    /// Value = "Medgen-Dis"; Description = "Medgen-Dis"; GermanInterpretation = "Medgen-Dis"; 
    /// </summary>
    public static readonly Table0396 Medgen_Dis = new("Medgen-Dis", "Medgen-Dis", "Medgen-Dis");
    /// <summary>
    /// Value = "MEDIATYPE"; Description = "MEDIATYPE"; GermanInterpretation = "MEDIATYPE"; 
    /// </summary>
    public static readonly Table0396 MEDIATYPE = new("MEDIATYPE", "MEDIATYPE", "MEDIATYPE");
    /// <summary>
    /// Value = "MEDR"; Description = "MEDR"; GermanInterpretation = "MEDR"; 
    /// </summary>
    public static readonly Table0396 MEDR = new("MEDR", "MEDR", "MEDR");
    /// <summary>
    /// Value = "MEDX"; Description = "MEDX"; GermanInterpretation = "MEDX"; 
    /// </summary>
    public static readonly Table0396 MEDX = new("MEDX", "MEDX", "MEDX");
    /// <summary>
    /// Value = "MGPI"; Description = "MGPI"; GermanInterpretation = "MGPI"; 
    /// </summary>
    public static readonly Table0396 MGPI = new("MGPI", "MGPI", "MGPI");
    /// <summary>
    /// Value = "MVX"; Description = "MVX"; GermanInterpretation = "MVX"; 
    /// </summary>
    public static readonly Table0396 MVX = new("MVX", "MVX", "MVX");
    /// <summary>
    /// Value = "NAICS"; Description = "NAICS"; GermanInterpretation = "NAICS"; 
    /// </summary>
    public static readonly Table0396 NAICS = new("NAICS", "NAICS", "NAICS");
    /// <summary>
    /// Value = "NCPDPnnnnsss"; Description = "NCPDPnnnnsss"; GermanInterpretation = "NCPDPnnnnsss"; 
    /// </summary>
    public static readonly Table0396 NCPDPnnnnsss = new("NCPDPnnnnsss", "NCPDPnnnnsss", "NCPDPnnnnsss");
    /// <summary>
    /// Value = "NDA"; Description = "NDA"; GermanInterpretation = "NDA"; 
    /// </summary>
    public static readonly Table0396 NDA = new("NDA", "NDA", "NDA");
    /// <summary>
    /// Value = "NDC"; Description = "NDC"; GermanInterpretation = "NDC"; 
    /// </summary>
    public static readonly Table0396 NDC = new("NDC", "NDC", "NDC");
    /// <summary>
    /// Value = "NDFRT"; Description = "NDFRT"; GermanInterpretation = "NDFRT"; 
    /// </summary>
    public static readonly Table0396 NDFRT = new("NDFRT", "NDFRT", "NDFRT");
    /// <summary>
    /// Value = "NIC"; Description = "NIC"; GermanInterpretation = "NIC"; 
    /// </summary>
    public static readonly Table0396 NIC = new("NIC", "NIC", "NIC");
    /// <summary>
    /// Value = "NIP001"; Description = "NIP001"; GermanInterpretation = "NIP001"; 
    /// </summary>
    public static readonly Table0396 NIP001 = new("NIP001", "NIP001", "NIP001");
    /// <summary>
    /// Value = "NIP002"; Description = "NIP002"; GermanInterpretation = "NIP002"; 
    /// </summary>
    public static readonly Table0396 NIP002 = new("NIP002", "NIP002", "NIP002");
    /// <summary>
    /// Value = "NIP004"; Description = "NIP004"; GermanInterpretation = "NIP004"; 
    /// </summary>
    public static readonly Table0396 NIP004 = new("NIP004", "NIP004", "NIP004");
    /// <summary>
    /// Value = "NIP007"; Description = "NIP007"; GermanInterpretation = "NIP007"; 
    /// </summary>
    public static readonly Table0396 NIP007 = new("NIP007", "NIP007", "NIP007");
    /// <summary>
    /// Value = "NIP008"; Description = "NIP008"; GermanInterpretation = "NIP008"; 
    /// </summary>
    public static readonly Table0396 NIP008 = new("NIP008", "NIP008", "NIP008");
    /// <summary>
    /// Value = "NIP009"; Description = "NIP009"; GermanInterpretation = "NIP009"; 
    /// </summary>
    public static readonly Table0396 NIP009 = new("NIP009", "NIP009", "NIP009");
    /// <summary>
    /// Value = "NIP010"; Description = "NIP010"; GermanInterpretation = "NIP010"; 
    /// </summary>
    public static readonly Table0396 NIP010 = new("NIP010", "NIP010", "NIP010");
    /// <summary>
    /// Value = "NND"; Description = "NND"; GermanInterpretation = "NND"; 
    /// </summary>
    public static readonly Table0396 NND = new("NND", "NND", "NND");
    /// <summary>
    /// Value = "NPI"; Description = "NPI"; GermanInterpretation = "NPI"; 
    /// </summary>
    public static readonly Table0396 NPI = new("NPI", "NPI", "NPI");
    /// <summary>
    /// Value = "NUBC"; Description = "NUBC"; GermanInterpretation = "NUBC"; 
    /// </summary>
    public static readonly Table0396 NUBC = new("NUBC", "NUBC", "NUBC");
    /// <summary>
    /// Value = "NULLFL"; Description = "NULLFL"; GermanInterpretation = "NULLFL"; 
    /// </summary>
    public static readonly Table0396 NULLFL = new("NULLFL", "NULLFL", "NULLFL");
    /// <summary>
    /// Value = "O301"; Description = "O301"; GermanInterpretation = "O301"; 
    /// </summary>
    public static readonly Table0396 O301 = new("O301", "O301", "O301");
    /// <summary>
    /// Value = "O3012004"; Description = "O3012004"; GermanInterpretation = "O3012004"; 
    /// </summary>
    public static readonly Table0396 O3012004 = new("O3012004", "O3012004", "O3012004");
    /// <summary>
    /// Value = "O3012005"; Description = "O3012005"; GermanInterpretation = "O3012005"; 
    /// </summary>
    public static readonly Table0396 O3012005 = new("O3012005", "O3012005", "O3012005");
    /// <summary>
    /// Value = "O3012006"; Description = "O3012006"; GermanInterpretation = "O3012006"; 
    /// </summary>
    public static readonly Table0396 O3012006 = new("O3012006", "O3012006", "O3012006");
    /// <summary>
    /// Value = "OBSMETHOD"; Description = "OBSMETHOD"; GermanInterpretation = "OBSMETHOD"; 
    /// </summary>
    public static readonly Table0396 OBSMETHOD = new("OBSMETHOD", "OBSMETHOD", "OBSMETHOD");
    /// <summary>
    /// Value = "OHA"; Description = "OHA"; GermanInterpretation = "OHA"; 
    /// </summary>
    public static readonly Table0396 OHA = new("OHA", "OHA", "OHA");
    /// <summary>
    /// Value = "OPS2007"; Description = "OPS2007"; GermanInterpretation = "OPS2007"; 
    /// </summary>
    public static readonly Table0396 OPS2007 = new("OPS2007", "OPS2007", "OPS2007");
    /// <summary>
    /// Value = "OPS2008"; Description = "OPS2008"; GermanInterpretation = "OPS2008"; 
    /// </summary>
    public static readonly Table0396 OPS2008 = new("OPS2008", "OPS2008", "OPS2008");
    /// <summary>
    /// Value = "OPS2009"; Description = "OPS2009"; GermanInterpretation = "OPS2009"; 
    /// </summary>
    public static readonly Table0396 OPS2009 = new("OPS2009", "OPS2009", "OPS2009");
    /// <summary>
    /// Value = "OPS2010"; Description = "OPS2010"; GermanInterpretation = "OPS2010"; 
    /// </summary>
    public static readonly Table0396 OPS2010 = new("OPS2010", "OPS2010", "OPS2010");
    /// <summary>
    /// Value = "OPS2011"; Description = "OPS2011"; GermanInterpretation = "OPS2011"; 
    /// </summary>
    public static readonly Table0396 OPS2011 = new("OPS2011", "OPS2011", "OPS2011");
    /// <summary>
    /// Value = "PHDSCSOPT"; Description = "PHDSCSOPT"; GermanInterpretation = "PHDSCSOPT"; 
    /// </summary>
    public static readonly Table0396 PHDSCSOPT = new("PHDSCSOPT", "PHDSCSOPT", "PHDSCSOPT");
    /// <summary>
    /// Value = "PHINQUESTION"; Description = "PHINQUESTION"; GermanInterpretation = "PHINQUESTION"; 
    /// </summary>
    public static readonly Table0396 PHINQUESTION = new("PHINQUESTION", "PHINQUESTION", "PHINQUESTION");
    /// <summary>
    /// Value = "PLR"; Description = "PLR"; GermanInterpretation = "PLR"; 
    /// </summary>
    public static readonly Table0396 PLR = new("PLR", "PLR", "PLR");
    /// <summary>
    /// Value = "PLT"; Description = "PLT"; GermanInterpretation = "PLT"; 
    /// </summary>
    public static readonly Table0396 PLT = new("PLT", "PLT", "PLT");
    /// <summary>
    /// Value = "POS"; Description = "POS"; GermanInterpretation = "POS"; 
    /// </summary>
    public static readonly Table0396 POS = new("POS", "POS", "POS");
    /// <summary>
    /// Value = "PRTCPTNMODE"; Description = "PRTCPTNMODE"; GermanInterpretation = "PRTCPTNMODE"; 
    /// </summary>
    public static readonly Table0396 PRTCPTNMODE = new("PRTCPTNMODE", "PRTCPTNMODE", "PRTCPTNMODE");
    /// <summary>
    /// Value = "RC"; Description = "RC"; GermanInterpretation = "RC"; 
    /// </summary>
    public static readonly Table0396 RC = new("RC", "RC", "RC");
    /// <summary>
    /// Value = "refSeq-G"; Description = "refSeq-G"; GermanInterpretation = "refSeq-G"; 
    /// </summary>
    public static readonly Table0396 refSeq_G = new("refSeq-G", "refSeq-G", "refSeq-G");
    /// <summary>
    /// Value = "RefSeq-P"; Description = "RefSeq-P"; GermanInterpretation = "RefSeq-P"; 
    /// </summary>
    public static readonly Table0396 RefSeq_P = new("RefSeq-P", "RefSeq-P", "RefSeq-P");
    /// <summary>
    /// Value = "refSeq-T"; Description = "refSeq-T"; GermanInterpretation = "refSeq-T"; 
    /// </summary>
    public static readonly Table0396 refSeq_T = new("refSeq-T", "refSeq-T", "refSeq-T");
    /// <summary>
    /// Value = "ROLECLASS"; Description = "ROLECLASS"; GermanInterpretation = "ROLECLASS"; 
    /// </summary>
    public static readonly Table0396 ROLECLASS = new("ROLECLASS", "ROLECLASS", "ROLECLASS");
    /// <summary>
    /// Value = "ROLECODE"; Description = "ROLECODE"; GermanInterpretation = "ROLECODE"; 
    /// </summary>
    public static readonly Table0396 ROLECODE = new("ROLECODE", "ROLECODE", "ROLECODE");
    /// <summary>
    /// Value = "RSPMODE"; Description = "RSPMODE"; GermanInterpretation = "RSPMODE"; 
    /// </summary>
    public static readonly Table0396 RSPMODE = new("RSPMODE", "RSPMODE", "RSPMODE");
    /// <summary>
    /// Value = "RXNORM"; Description = "RXNORM"; GermanInterpretation = "RXNORM"; 
    /// </summary>
    public static readonly Table0396 RXNORM = new("RXNORM", "RXNORM", "RXNORM");
    /// <summary>
    /// Value = "RxT-Ingrd"; Description = "RxT-Ingrd"; GermanInterpretation = "RxT-Ingrd"; 
    /// </summary>
    public static readonly Table0396 RxT_Ingrd = new("RxT-Ingrd", "RxT-Ingrd", "RxT-Ingrd");
    /// <summary>
    /// Value = "SCT"; Description = "SCT"; GermanInterpretation = "SCT"; 
    /// </summary>
    public static readonly Table0396 SCT = new("SCT", "SCT", "SCT");
    /// <summary>
    /// Value = "SCT2"; Description = "SCT2"; GermanInterpretation = "SCT2"; 
    /// </summary>
    public static readonly Table0396 SCT2 = new("SCT2", "SCT2", "SCT2");
    /// <summary>
    /// Value = "SDM"; Description = "SDM"; GermanInterpretation = "SDM"; 
    /// </summary>
    public static readonly Table0396 SDM = new("SDM", "SDM", "SDM");
    /// <summary>
    /// Value = "SIC"; Description = "SIC"; GermanInterpretation = "SIC"; 
    /// </summary>
    public static readonly Table0396 SIC = new("SIC", "SIC", "SIC");
    /// <summary>
    /// Value = "SNM"; Description = "SNM"; GermanInterpretation = "SNM"; 
    /// </summary>
    public static readonly Table0396 SNM = new("SNM", "SNM", "SNM");
    /// <summary>
    /// Value = "SNM3"; Description = "SNM3"; GermanInterpretation = "SNM3"; 
    /// </summary>
    public static readonly Table0396 SNM3 = new("SNM3", "SNM3", "SNM3");
    /// <summary>
    /// Value = "SNT"; Description = "SNT"; GermanInterpretation = "SNT"; 
    /// </summary>
    public static readonly Table0396 SNT = new("SNT", "SNT", "SNT");
    /// <summary>
    /// Value = "SOC"; Description = "SOC"; GermanInterpretation = "SOC"; 
    /// </summary>
    public static readonly Table0396 SOC = new("SOC", "SOC", "SOC");
    /// <summary>
    /// Value = "UB04FL14"; Description = "UB04FL14"; GermanInterpretation = "UB04FL14"; 
    /// </summary>
    public static readonly Table0396 UB04FL14 = new("UB04FL14", "UB04FL14", "UB04FL14");
    /// <summary>
    /// Value = "UB04FL15"; Description = "UB04FL15"; GermanInterpretation = "UB04FL15"; 
    /// </summary>
    public static readonly Table0396 UB04FL15 = new("UB04FL15", "UB04FL15", "UB04FL15");
    /// <summary>
    /// Value = "UB04FL17"; Description = "UB04FL17"; GermanInterpretation = "UB04FL17"; 
    /// </summary>
    public static readonly Table0396 UB04FL17 = new("UB04FL17", "UB04FL17", "UB04FL17");
    /// <summary>
    /// Value = "UB04FL31"; Description = "UB04FL31"; GermanInterpretation = "UB04FL31"; 
    /// </summary>
    public static readonly Table0396 UB04FL31 = new("UB04FL31", "UB04FL31", "UB04FL31");
    /// <summary>
    /// Value = "UB04FL35"; Description = "UB04FL35"; GermanInterpretation = "UB04FL35"; 
    /// </summary>
    public static readonly Table0396 UB04FL35 = new("UB04FL35", "UB04FL35", "UB04FL35");
    /// <summary>
    /// Value = "UB04FL39"; Description = "UB04FL39"; GermanInterpretation = "UB04FL39"; 
    /// </summary>
    public static readonly Table0396 UB04FL39 = new("UB04FL39", "UB04FL39", "UB04FL39");
    /// <summary>
    /// Value = "UB04FL42"; Description = "UB04FL42"; GermanInterpretation = "UB04FL42"; 
    /// </summary>
    public static readonly Table0396 UB04FL42 = new("UB04FL42", "UB04FL42", "UB04FL42");
    /// <summary>
    /// Value = "UB04FL67"; Description = "UB04FL67"; GermanInterpretation = "UB04FL67"; 
    /// </summary>
    public static readonly Table0396 UB04FL67 = new("UB04FL67", "UB04FL67", "UB04FL67");
    /// <summary>
    /// Value = "UC"; Description = "UC"; GermanInterpretation = "UC"; 
    /// </summary>
    public static readonly Table0396 UC = new("UC", "UC", "UC");
    /// <summary>
    /// Value = "UCUM"; Description = "UCUM"; GermanInterpretation = "UCUM"; 
    /// </summary>
    public static readonly Table0396 UCUM = new("UCUM", "UCUM", "UCUM");
    /// <summary>
    /// Value = "UMD"; Description = "UMD"; GermanInterpretation = "UMD"; 
    /// </summary>
    public static readonly Table0396 UMD = new("UMD", "UMD", "UMD");
    /// <summary>
    /// Value = "UML"; Description = "UML"; GermanInterpretation = "UML"; 
    /// </summary>
    public static readonly Table0396 UML = new("UML", "UML", "UML");
    /// <summary>
    /// Value = "UPC"; Description = "UPC"; GermanInterpretation = "UPC"; 
    /// </summary>
    public static readonly Table0396 UPC = new("UPC", "UPC", "UPC");
    /// <summary>
    /// Value = "UPIN"; Description = "UPIN"; GermanInterpretation = "UPIN"; 
    /// </summary>
    public static readonly Table0396 UPIN = new("UPIN", "UPIN", "UPIN");
    /// <summary>
    /// Value = "USGSGNIS"; Description = "USGSGNIS"; GermanInterpretation = "USGSGNIS"; 
    /// </summary>
    public static readonly Table0396 USGSGNIS = new("USGSGNIS", "USGSGNIS", "USGSGNIS");
    /// <summary>
    /// Value = "USPS"; Description = "USPS"; GermanInterpretation = "USPS"; 
    /// </summary>
    public static readonly Table0396 USPS = new("USPS", "USPS", "USPS");
    /// <summary>
    /// Value = "VIS"; Description = "VIS"; GermanInterpretation = "VIS"; 
    /// </summary>
    public static readonly Table0396 VIS = new("VIS", "VIS", "VIS");
    /// <summary>
    /// Value = "W1"; Description = "W1"; GermanInterpretation = "W1"; 
    /// </summary>
    public static readonly Table0396 W1 = new("W1", "W1", "W1");
    /// <summary>
    /// Value = "W2"; Description = "W2"; GermanInterpretation = "W2"; 
    /// </summary>
    public static readonly Table0396 W2 = new("W2", "W2", "W2");
    /// <summary>
    /// Value = "W4"; Description = "W4"; GermanInterpretation = "W4"; 
    /// </summary>
    public static readonly Table0396 W4 = new("W4", "W4", "W4");
    /// <summary>
    /// Value = "WC"; Description = "WC"; GermanInterpretation = "WC"; 
    /// </summary>
    public static readonly Table0396 WC = new("WC", "WC", "WC");
    /// <summary>
    /// Value = "X12DEnnnn"; Description = "X12DEnnnn"; GermanInterpretation = "X12DEnnnn"; 
    /// </summary>
    public static readonly Table0396 X12DEnnnn = new("X12DEnnnn", "X12DEnnnn", "X12DEnnnn");
    /// <summary>
    /// Value = "X12Dennnn"; Description = "X12Dennnn"; GermanInterpretation = "X12Dennnn"; 
    /// </summary>
    public static readonly Table0396 X12Dennnn = new("X12Dennnn", "X12Dennnn", "X12Dennnn");
    /// <summary>
    /// The constructor is public, so each call from outside adds another entry to List for the rest
    /// of the process. An entry built this way is found by lookup only if no earlier entry matches
    /// the same text.
    /// </summary>
    public Table0396(string? value, string? description, string? germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains uses reference equality here, because Equals is not overridden. A fresh
        // instance is never already in the list, so this check never stops an add. Two entries
        // with the same code can both be present.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }
    /// <summary>
    /// Finds an entry by code or description, ignoring letter case. Null or empty input gives null.
    /// Surrounding spaces are not trimmed, so " ACR" finds nothing. No match also gives null rather
    /// than an error.
    /// </summary>
    public static Table0396? GetTable0396(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }
        // This is a linear scan in list order, and the first hit wins. With ordinal
        // case-insensitive matching, "x12dennnn", "X12DEnnnn" and "X12Dennnn" all return X12DEnnnn
        // because it is declared first. X12Dennnn can therefore never be returned by lookup. Keep
        // the declaration order in mind when adding codes that differ only in case.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                           string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    /// <summary>
    /// Returns the bare code, so interpolating an entry yields text such as "LN". The result is
    /// null for an entry built with a null code.
    /// </summary>
    public override string? ToString()
    {
        return Value;
    }
}
