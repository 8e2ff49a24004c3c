/*
 * Declares the enumerations that the XmlSerializer uses to read and write coded fields of oBDS XML
 * documents, each bound to the oBDS XML namespace through XmlTypeAttribute. Each member stands for
 * one allowed text value of a schema simple type. On writing, a member becomes the text in its
 * XmlEnumAttribute, or its own name when it has none. Reading reverses that lookup, and text that
 * matches no member makes deserialization fail. Types marked AnonymousType describe simple types
 * declared inline in the schema rather than named ones, and the integers behind members follow
 * declaration order unless set explicitly and play no part in the XML text.
 */
using System;
using System.Xml.Serialization;


namespace BRARETIA.IO.OBDS{
    /// <summary>
    /// The grades are written as the digits 1, 2 and 3, which need XmlEnumAttribute because a C#
    /// identifier cannot begin with a digit; the letter members have no attribute and so appear in
    /// XML under their own names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum RektumQualitaetTME_Typ {
        
        /// <summary>
        /// Grad1 has the implicit value 0, so a newly created field of this type reads as Grad1
        /// until something assigns it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Grad1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Grad2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Grad3,
        
        /// <summary>
        /// The explicit 3 continues the implicit sequence 0, 1, 2 of the grades, so every member
        /// keeps a distinct integer; a lower number here would make P share a value with a grade,
        /// and the two could no longer be told apart once stored in a field.
        /// </summary>
        P = 3,
        
        L = 4,
        
        A = 5,
        
        U = 6,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartKontaktInterstitiell_endokavitaer {
        
        I,
        
        K,
    }

    /// <summary>
    /// The three rate codes serialize under their member names, and HDR, as member 0, is the
    /// default of an unset field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartKontaktRate_Type {
        
        HDR,
        
        LDR,
        
        PDR,
    }
    
    /// <summary>
    /// None of these members has an XmlEnumAttribute, so each member name is the exact XML text and
    /// renaming one changes what is written and what is accepted on reading.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartMetabolischMetabolisch_Typ {
        
        SIRT,
        
        PRRT,
        
        PSMA,
        
        RJT,
        
        RIT,
    }
    
    /// <summary>
    /// Single-member enum whose only accepted XML text is 4D, which needs the attribute because it
    /// begins with a digit; atemgetriggert, as member 0, is also what any unset field of this type
    /// holds.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartPerkutanAtemgetriggert {
        
        [System.Xml.Serialization.XmlEnumAttribute("4D")]
        atemgetriggert,
    }
    
    /// <summary>
    /// RCJ and RCN are matched exactly as written, so text in another case, such as rcj, does not
    /// map to either member.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartPerkutanRadiochemo {
        
        RCJ,
        
        RCN,
    }
    
    /// <summary>
    /// Single code ST, written under its own name and, being member 0, also the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypBestrahlungApplikationsartPerkutanStereotaktisch {
        
        ST,
    }

    /// <summary>
    /// Eight codes with values 0 to 7 in declaration order; SYST_TypEnde_Grund shares letters but
    /// orders them differently, so casting ST_TypEnde_Grund.E (0) to that type yields
    /// SYST_TypEnde_Grund.A, and conversion between the two has to go by name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypEnde_Grund {
        
        E,

        F,

        A,

        P,

        S,

        V,

        T,

        U,
    }

    /// <summary>
    /// S has the value 3 here but 2 in SYST_TypIntention, and O exists only here, so values cannot
    /// be carried between the two types by integer cast.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypIntention {
        
        K,

        P,

        O,

        S,

        X,
    }

    /// <summary>
    /// Written as the lowercase names; the same two members appear in SYST_TypMeldeanlass at the
    /// same positions, but in Tumorkonferenz_TypMeldeanlass behandlungsbeginn is 1 rather than 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypMeldeanlass {
        
        behandlungsbeginn,
        
        behandlungsende,
    }
    
    /// <summary>
    /// Z exists only in this type, so S is 5 here and 4 in SYST_TypStellung_OP.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum ST_TypStellung_OP {
        
        O,

        A,

        N,

        I,

        Z,

        S,
    }

    /// <summary>
    /// W and R occur only here and F only in ST_TypEnde_Grund, so some values cannot be carried
    /// between the two types even by name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum SYST_TypEnde_Grund {
        
        A,
        
        E,

        W,

        V,

        R,

        P,

        S,
        
        T,
        
        U,
    }

    /// <summary>
    /// Four codes; O from ST_TypIntention has no counterpart here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum SYST_TypIntention {
        
        K,

        P,

        S,
        
        X,
    }
    
    /// <summary>
    /// Same two texts as ST_TypMeldeanlass, but a separate CLR type, so each binds to its own
    /// schema type and a value of one must be converted before it can be stored in a field of the
    /// other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum SYST_TypMeldeanlass {
        
        behandlungsbeginn,
        
        behandlungsende,
    }

    /// <summary>
    /// Five codes; without Z, S sits at value 4 here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum SYST_TypStellung_OP {
        
        O,

        A,

        N,

        I,
        
        S,
    }
    
    /// <summary>
    /// Values 0 to 12 in declaration order. Every code here also exists in
    /// Tumorkonferenz_TypTherapieempfehlungTyp_Therapieempfehlung, but at other positions: SZ is 8
    /// here and 4 there, so mapping between them must compare names, not integers.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum SYST_TypTherapieart {
        
        CH,
        
        HO,
        
        IM,
        
        ZS,
        
        CI,
        
        CZ,
        
        CIZ,
        
        IZ,
        
        SZ,
        
        AS,
        
        WS,
        
        WW,
        
        SO,
    }

    /// <summary>
    /// Named schema type with the same six members in the same order as Seitenlokalisation_Typ, so
    /// equal integers mean equal codes in both; adding or reordering members in only one of them
    /// ends that correspondence.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Seite_Zielgebiet_Typ {
        
        L,
        
        R,
        
        B,
        
        M,
        
        U,
        
        T,
    }

    /// <summary>
    /// Apart from its type name, identical to Seite_Zielgebiet_Typ above, member for member and
    /// value for value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Seitenlokalisation_Typ {
        
        L,
        
        R,
        
        B,
        
        M,
        
        U,
        
        T,
    }
    
    /// <summary>
    /// All three codes also exist in Strahlenart_Typ but at other positions: SO is 2 here and 7
    /// there, so conversion between the two types must go by name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Strahlenart_Kontakt_Typ {
        
        UH,
        
        EL,
        
        SO,
    }
    
    /// <summary>
    /// Named schema type with eight codes in declaration order, 0 to 7; only Co60 carries an
    /// XmlEnumAttribute, so every other member is written under its own name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Strahlenart_Typ {
        
        UH,
        
        EL,
        
        NE,
        
        PN,
        
        SI,
        
        RO,
        
        /// <summary>
        /// The XML text Co-60 contains a hyphen, which a C# identifier cannot, so the member is
        /// named Co60 and the attribute supplies the hyphenated text; a document containing Co60
        /// would not deserialize.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Co-60")]
        Co60,
        
        SO,
    }

    /// <summary>
    /// Only Gy is accepted, and since it is member 0, an unset field already holds it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Strahlendosis_TypEinheit {
        
        Gy,
    }

    /// <summary>
    /// Written as the bare digits 6, 7 and 8; the Version prefix exists only because identifiers
    /// cannot begin with a digit. The integer values are 0 to 2, so Version8 is stored as 2, and
    /// casting the number 8 to this type gives an undefined value rather than Version8.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum TNM_TypTNM_Version {
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Version6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Version7,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Version8,
    }

    /// <summary>
    /// Comparing members with &lt; or &gt; orders them by declaration, which places okk before
    /// Item0 and IS after IIID.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum TNM_TypUICC_Stadium {
        
        /// <summary>
        /// okk has no attribute, so it is written as okk and, as member 0, is what an unset field
        /// holds.
        /// </summary>
        okk,

        /// <summary>
        /// The stage 0 codes need XmlEnumAttribute because their texts 0, 0a and 0is begin with a
        /// digit; the Item prefix exists only in C#.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("0a")]
        Item0a,
        
        [System.Xml.Serialization.XmlEnumAttribute("0is")]
        Item0is,
        
        /// <summary>
        /// The remaining codes have no attribute and are written exactly as their member names,
        /// upper case included.
        /// </summary>
        I,
        
        IA,
        
        IA1,
        
        IA2,
        
        IA3,
        
        IB,
        
        IB1,
        
        IB2,
        
        IC,
        
        II,
        
        IIA,
        
        IIA1,
        
        IIA2,
        
        IIB,
        
        IIC,
        
        III,
        
        IIIA,
        
        IIIA1,
        
        IIIA2,
        
        IIIB,
        
        IIIC,
        
        IIIC1,
        
        IIIC2,
        
        IIID,
        
        IS,
        
        IV,
        
        IVA,
        
        IVA1,
        
        IVA2,
        
        IVB,
        
        IVC,
    }

    /// <summary>
    /// Named schema type whose XML texts 31, 32 and 33 map to members in declaration order; the
    /// longer member names never appear in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Topographie_ICD_O_TypVersion {
        
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        ICD_O_3_0_2003,
        
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        ICD_O_3_1_2014,
        
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        ICD_O_3_2_2019,
    }

    /// <summary>
    /// Four lowercase codes written under their names; diagnose is member 0 and therefore the
    /// default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Tumorkonferenz_TypMeldeanlass {
        
        diagnose,

        behandlungsbeginn,

        behandlungsende,
        
        statusaenderung,
    }

    /// <summary>
    /// Beyond the codes of SYST_TypTherapieart, this type adds OP, ST and KW, which have no
    /// counterpart there, so a value of this type cannot always be turned into a
    /// SYST_TypTherapieart.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Tumorkonferenz_TypTherapieempfehlungTyp_Therapieempfehlung {
        
        CH,
        
        HO,
        
        IM,
        
        ZS,
        
        SZ,
        
        CI,
        
        CZ,
        
        CIZ,
        
        IZ,
        
        WW,
        
        AS,
        
        WS,

        OP,

        ST,

        SO,

        KW,
    }
    
    /// <summary>
    /// Four lowercase codes written under their own names; praeth, as member 0, is the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Tumorkonferenz_TypTyp {
        
        praeth,

        postop,

        postth,

        ther,
    }

    /// <summary>
    /// Ten codes with values 0 to 9, independent of the three Verlauf status enums that follow: K
    /// is 2 here but 0 in each of them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Verlauf_TypGesamtbeurteilung_Tumorstatus {
        
        V,

        T,

        K,

        P,

        D,

        B,

        R,

        Y,

        U,

        X,
    }

    /// <summary>
    /// Two lowercase codes; statusaenderung also appears in Tumorkonferenz_TypMeldeanlass, but
    /// there at value 3.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Verlauf_TypMeldeanlass {
        
        statusaenderung,
        
        statusmeldung,
    }

    /// <summary>
    /// This type and the two that follow declare the same eight letters in the same order, so their
    /// integers correspond; they remain separate types so that each binds to its own anonymous
    /// schema type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Verlauf_TypVerlauf_Lokaler_Tumorstatus {
        
        K,
        
        T,
        
        P,
        
        N,
        
        R,
        
        F,
        
        U,
        
        X,
    }

    /// <summary>
    /// Same members and values as Verlauf_TypVerlauf_Lokaler_Tumorstatus; a change to one list has
    /// to be repeated in the others to keep them aligned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Verlauf_TypVerlauf_Tumorstatus_Fernmetastasen {
        
        K,
        
        T,
        
        P,
        
        N,
        
        R,
        
        F,
        
        U,
        
        X,
    }

    /// <summary>
    /// Third copy of the same eight-letter list, with K at 0 and X at 7.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Verlauf_TypVerlauf_Tumorstatus_Lymphknoten {
        
        K,
        
        T,
        
        P,
        
        N,
        
        R,
        
        F,
        
        U,
        
        X,
    }

    /// <summary>
    /// Texts 1 to 3 map to Item1 to Item3, whose integer values are one below the written digit:
    /// Item3 is written as 3 but stored as 2.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum Zertifizierung_Typ {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
    
    /// <summary>
    /// Each value is a dotted version string, which needs XmlEnumAttribute because dots are not
    /// allowed in identifiers. Members are declared in ascending version order, so comparing enum
    /// values gives the same result as comparing versions, for example Version_2_2_2 (8) &lt;
    /// Version_3_0_0 (9); inserting a version out of its sorted place would break such comparisons.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum oBDSSchema_Version {
        
        [System.Xml.Serialization.XmlEnumAttribute("2.0.0")]
        Version_2_0_0,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.0.1")]
        Version_2_0_1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.0")]
        Version_2_1_0,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.1")]
        Version_2_1_1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.2")]
        Version_2_1_2,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.3")]
        Version_2_1_3,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.0")]
        Version_2_2_0,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.1")]
        Version_2_2_1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.2")]
        Version_2_2_2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0.0")]
        Version_3_0_0,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0.1")]
        Version_3_0_1,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0.2")]
        Version_3_0_2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0.3")]
        Version_3_0_3,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.0.4")]
        Version_3_0_4,

        /// <summary>
        /// Version_3_0_5 is the last and highest member, with value 14.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3.0.5")]
        Version_3_0_5,
    }
    
    /// <summary>
    /// Named schema type whose texts are dot-separated numbers ending in a dot, some followed by +
    /// or -. The hierarchy exists only in the text: the enum is flat, so the parent of a member
    /// such as 2.3. can only be found by reading its XML string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.basisdatensatz.de/oBDS/XML")]
    [System.Serializable()]
    public enum oBDS_Zielgebiet2014_Typ {
        
        /// <summary>
        /// As member 0, ZNS is what an unset field of this type holds.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1.")]
        ZNS,
        
        [System.Xml.Serialization.XmlEnumAttribute("1.1.")]
        Ganzhirn,
        
        [System.Xml.Serialization.XmlEnumAttribute("1.2.")]
        Teilhirn,
        
        [System.Xml.Serialization.XmlEnumAttribute("1.3.")]
        Neuroachse,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.")]
        KopfHals,
        
        /// <summary>
        /// 2.+ and 2.- are members separate from 2., so code that tests only for KopfHals does not
        /// match them.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("2.+")]
        KopfHalsMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.-")]
        KopfHalsOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.")]
        Orbita,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.+")]
        OrbitaMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.1.-")]
        OrbitaOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.")]
        NaseNasennebenhoehle,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.+")]
        NaseNasennebenhoehleMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.2.-")]
        NaseNasennebenhoehleOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.3.")]
        Mundhoehle,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.3.+")]
        MundhoehleMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.3.-")]
        MundhoehleOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.4.")]
        Ohr,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.4.+")]
        OhrMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.4.-")]
        OhrOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.5.")]
        Speicheldruese,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.5.+")]
        SpeicheldrueseMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.5.-")]
        SpeicheldrueseOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.6.")]
        Pharynx,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.6.+")]
        PharynxMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.6.-")]
        PharynxOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.7.")]
        Larynx,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.7.+")]
        LarynxMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.7.-")]
        LarynxOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.8.")]
        Schilddruese,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.8.+")]
        SchilddrueseMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("2.8.-")]
        SchilddrueseOhneLymphknoten,
        
        /// <summary>
        /// 2.9. has no + or - variants, so not every code comes in the three-way form.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("2.9.")]
        Halslymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.")]
        Thorax,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.+")]
        ThoraxMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.-")]
        ThoraxOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.1.")]
        MammaAlsGanzbrust,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.1.+")]
        MammaAlsGanzbrustMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.1.-")]
        MammaAlsGanzbrustOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.2.")]
        MammaAlsTeilbrust,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.2.+")]
        MammaAlsTeilbrustMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.2.-")]
        MammaAlsTeilbrustOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.3.")]
        Brustwand,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.3.+")]
        BrustwandMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.3.-")]
        BrustwandOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.4.")]
        Lunge,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.4.+")]
        LungeMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.4.-")]
        LungeOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.5.")]
        Oesophagus,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.5.+")]
        OesophagusMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.5.-")]
        OesophagusOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.6.")]
        Thymus,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.6.+")]
        ThymusMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.6.-")]
        ThymusOhneLymphknoten,
        
        /// <summary>
        /// Like 2.9., 3.7. stands alone without + or - variants.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("3.7.")]
        MediastinaleLymphknote,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.")]
        Abdomen,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.+")]
        AbdomenMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.-")]
        AbdomenOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.1.")]
        Magen,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.1.+")]
        MagenMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.1.-")]
        MagenOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.2.")]
        Pankreas,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.2.+")]
        PankreasMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.2.-")]
        PankreasOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.3.")]
        Leber,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.3.+")]
        LeberMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.3.-")]
        LeberOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.4.")]
        Milz,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.4.+")]
        MilzMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.4.-")]
        MilzOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.5.")]
        Niere,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.5.+")]
        NiereMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.5.-")]
        NiereOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.6.")]
        Nebenniere,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.6.+")]
        NebenniereMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.6.-")]
        NebenniereOhneLymphknoten,
        
        /// <summary>
        /// 4.7. has no variants and sits between the 4.6. and 4.8. groups.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("4.7.")]
        RetroperitonealeLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.8.")]
        Retroperitoneum,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.8.+")]
        RetroperitoneumMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.8.-")]
        RetroperitoneumOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.9.")]
        Bauchwand,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.9.+")]
        BauchwandMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("4.9.-")]
        BauchwandOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.")]
        Becken,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.+")]
        BeckenMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.-")]
        BeckenOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.1.")]
        Rektum,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.1.+")]
        RektumMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.1.-")]
        RektumOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.2.")]
        Analbereich,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.2.+")]
        AnalbereichMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.2.-")]
        AnalbereichOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.3.")]
        Harnblase,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.3.+")]
        HarnblaseMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.3.-")]
        HarnblaseOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.4.")]
        Prostata,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.4.+")]
        ProstataMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.4.-")]
        ProstataOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.5.")]
        Hoden,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.5.+")]
        HodenMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.5.-")]
        HodenOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.6.")]
        Penis,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.6.+")]
        PenisMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.6.-")]
        PenisOhneLymphknoten,
        
        /// <summary>
        /// 5.7. has its own variants and also the children 5.7.1. and 5.7.2., the only codes here
        /// with three numeric levels, each with + and - forms.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("5.7.")]
        UterusZervix,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.+")]
        UterusZervixMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.-")]
        UterusZervixOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.1.")]
        Uterus,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.1.+")]
        UterusMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.1.-")]
        UterusOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.2.")]
        Zervix,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.2.+")]
        ZervixMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.7.2.-")]
        ZervixOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.8.")]
        Ovar,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.8.+")]
        OvarMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.8.-")]
        OvarOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.9.")]
        Vulva,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.9.+")]
        VulvaMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.9.-")]
        VulvaOhneLymphknoten,
        
        /// <summary>
        /// 5.10. follows 5.9. in declaration order, but an ordinal sort of the XML strings would
        /// place 5.10. before 5.2., so sorting by text and sorting by enum value give different
        /// orders.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("5.10.")]
        Vagina,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.10.+")]
        VaginaMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.10.-")]
        VaginaOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.11.")]
        Beckenwand,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.11.+")]
        BeckenwandMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("5.11.-")]
        BeckenwandOhneLymphknoten,
        
        /// <summary>
        /// 5.12. has no + or - variants and ends section 5.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("5.12.")]
        Beckenlymphknoten,
        
        /// <summary>
        /// Section 6. and its sixteen children carry no + or - variants.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("6.")]
        StuetzBewegungsapparat,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.1.")]
        Schaedelknochen,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.2.")]
        Rippen,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.3.")]
        Sternum,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.4.")]
        HWS,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.5.")]
        BWS,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.6.")]
        LWS,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.7.")]
        KnoechernesBecken,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.8.")]
        Huefte,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.9.")]
        Achsel,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.10.")]
        Oberarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.11.")]
        Unterarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.12.")]
        Hand,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.13.")]
        Leiste,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.14.")]
        Oberschenkel,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.15.")]
        Unterschenkel,
        
        [System.Xml.Serialization.XmlEnumAttribute("6.16.")]
        Fuss,
        
        /// <summary>
        /// 7. has + and - variants, while its children 7.1. and 7.2. do not.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("7.")]
        Haut,
        
        [System.Xml.Serialization.XmlEnumAttribute("7.+")]
        HautMitLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("7.-")]
        HautOhneLymphknoten,
        
        [System.Xml.Serialization.XmlEnumAttribute("7.1.")]
        PrimaererHauttumor,
        
        [System.Xml.Serialization.XmlEnumAttribute("7.2.")]
        Hautmetastasen,
        
        /// <summary>
        /// 8. and its two children close the list without variants, and Mantelfeldbestrahlung is
        /// the last member.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("8.")]
        Sonstiges,
        
        [System.Xml.Serialization.XmlEnumAttribute("8.1.")]
        Ganzkoerperbestrahlung,
        
        [System.Xml.Serialization.XmlEnumAttribute("8.2.")]
        Mantelfeldbestrahlung,
    }
}
