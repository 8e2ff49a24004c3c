/*
 * Holds a fixed table of body-site entries for specimen collection, each a code, a description and
 * a GermanInterpretation text, created once as static readonly fields of the class itself. Every
 * constructor call appends its instance to one shared static list, so the list's order is the
 * order in which the fields are declared. GetTable0550 scans that list twice, first comparing
 * codes and then descriptions, both as whole strings ignoring case by ordinal rules, and returns
 * the first hit. Declaration order therefore picks the winner whenever two entries share a text or
 * one entry's code equals another's description, and ToString gives back the code.
 */
namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Linq;



    /// <summary>
    /// Instances are compared by reference, because Equals and GetHashCode are not overridden, so
    /// two objects built from the same strings are distinct. To test an entry against a known one,
    /// compare it with the static field or compare Value. All three text fields are readonly, so an
    /// entry never changes after its constructor returns.
    /// </summary>
    public class Table0550
    {

        /// <summary>
        /// This list must stay declared above every entry field. C# runs static field initializers
        /// in textual order, so the list already exists when the first entry's constructor adds
        /// itself to it. Placed below them, the first constructor would fail with a
        /// NullReferenceException during type initialization. GetTable0550 reads this field, so all
        /// initializers have run before its first scan. The list is public and mutable, so code
        /// elsewhere can add, remove or reorder items and so change which entry a lookup returns.
        /// </summary>
        public static readonly List<Table0550> List = new List<Table0550>();

        /// <summary>
        /// The code text, checked in the first lookup pass. A null code never matches, since
        /// string.Equals returns false when only one side is null and lookup rejects null input.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// Matched only in the second pass and only as a whole string, so punctuation and spacing
        /// count: "Ear Lobe" matches EARLO, but "earlobe" matches nothing.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// Not read by lookup or ToString in this class. Each entry below passes the same text here
        /// as for Description, so this field adds no further way to find an entry.
        /// </summary>
        public readonly string GermanInterpretation;


        /// <summary>
        /// The constructor is public, so any code can build a further entry at run time. It is
        /// appended after all the static entries and so loses any code or description collision
        /// with them. No argument is checked: null or empty strings are stored as given, and since
        /// lookup rejects null or empty input, such a field can never be matched. Nothing removes
        /// entries, so each construction grows the list by one.
        /// </summary>
        public Table0550(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                // Appending in construction order is what makes the first-match rule of
                // GetTable0550 follow field declaration order. Static fields initialize top to
                // bottom, so JUGE, declared first, sits at index 0 and ADB at index 1.
                List.Add(this);
            }

        }


        /// <summary>
        /// Finds the first entry whose Value equals matchname, or else the first whose Description
        /// does, ignoring case by ordinal comparison. Returns null when matchname is null or empty, or when nothing
        /// matches.
        /// </summary>
        public static Table0550 GetTable0550(string matchname)
        {
            // Null and "" return here before any scan. A whitespace-only string such as " " is not
            // caught here; it goes through both passes and comes back null, because no code or
            // description is blank. Input is not trimmed, so "ADB " also yields null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // The code pass walks the whole list before any description is looked at, so a code
            // match anywhere beats a description match at an earlier position. The ?? runs the
            // description pass only when the code pass returns null. The Where filters skip null
            // elements, which only code outside the constructor could put into the public list.
            // Each pass is a linear scan in list order, and every call repeats it.
            var result = List.Where(item => item != null).FirstOrDefault(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase))
            ?? List.Where(item => item != null).FirstOrDefault(item => string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase));

            // Null is a normal result for unknown input, so callers must check for it before
            // reading Value or Description.
            return result;
        }


        /// <summary>
        /// Interpolating or concatenating an entry therefore yields its code, not its description:
        /// $"{ADB}" gives "ADB". Passing that text back to GetTable0550 returns the first entry
        /// with that code, ignoring case.
        /// </summary>
        public override string ToString() => Value;

		// -------------------------------------------
		// Tabella: 	Table 0550
		// Nome:		Body site
        // descrizione: Anatomical Site Of Specimen Collection
		// -------------------------------------------

		public static readonly Table0550 JUGE = new Table0550("JUGE", "Jugular, External", "Jugular, External");
		/// <summary>
		/// No entry has the code "ABDOMEN", so the input "abdomen" passes through the first pass
		/// without a hit and is matched here by description in the second. The code "adb" is
		/// matched in the first pass.
		/// </summary>
		public static readonly Table0550 ADB = new Table0550("ADB", "Abdomen", "Abdomen");
		public static readonly Table0550 ACET = new Table0550("ACET", "Acetabulum", "Acetabulum");
		public static readonly Table0550 ACHIL = new Table0550("ACHIL", "Achilles", "Achilles");
		public static readonly Table0550 ADE = new Table0550("ADE", "Adenoids", "Adenoids");
		public static readonly Table0550 ADR = new Table0550("ADR", "Adrenal", "Adrenal");
		public static readonly Table0550 AMN = new Table0550("AMN", "Amniotic fluid", "Amniotic fluid");
		public static readonly Table0550 AMS = new Table0550("AMS", "Amniotic Sac", "Amniotic Sac");
		public static readonly Table0550 ANAL = new Table0550("ANAL", "Anal", "Anal");
		public static readonly Table0550 ANKL = new Table0550("ANKL", "Ankle", "Ankle");
		public static readonly Table0550 ANTEC = new Table0550("ANTEC", "Antecubital", "Antecubital");
		public static readonly Table0550 ANTECF = new Table0550("ANTECF", "Antecubital Fossa", "Antecubital Fossa");
		public static readonly Table0550 ANTR = new Table0550("ANTR", "Antrum", "Antrum");
		public static readonly Table0550 ANUS = new Table0550("ANUS", "Anus", "Anus");
		public static readonly Table0550 AORTA = new Table0550("AORTA", "Aorta", "Aorta");
		public static readonly Table0550 AR = new Table0550("AR", "Aortic Rim", "Aortic Rim");
		public static readonly Table0550 AV = new Table0550("AV", "Aortic Valve", "Aortic Valve");
		public static readonly Table0550 APDX = new Table0550("APDX", "Appendix", "Appendix");
		public static readonly Table0550 AREO = new Table0550("AREO", "Areola", "Areola");
		public static readonly Table0550 ARM = new Table0550("ARM", "Arm", "Arm");
		public static readonly Table0550 ARTE = new Table0550("ARTE", "Artery", "Artery");
		public static readonly Table0550 ASCIT = new Table0550("ASCIT", "Ascites", "Ascites");
		public static readonly Table0550 ASCT = new Table0550("ASCT", "Ascitic Fluid", "Ascitic Fluid");
		public static readonly Table0550 ATR = new Table0550("ATR", "Atrium", "Atrium");
		public static readonly Table0550 AURI = new Table0550("AURI", "Auricular", "Auricular");
		public static readonly Table0550 AXI = new Table0550("AXI", "Axilla", "Axilla");
		public static readonly Table0550 BACK = new Table0550("BACK", "Back", "Back");
		public static readonly Table0550 BARTD = new Table0550("BARTD", "Bartholin Duct", "Bartholin Duct");
		public static readonly Table0550 BARTG = new Table0550("BARTG", "Bartholin Gland", "Bartholin Gland");
		public static readonly Table0550 BRTGF = new Table0550("BRTGF", "Bartholin Gland Fluid", "Bartholin Gland Fluid");
		public static readonly Table0550 BPH = new Table0550("BPH", "Basophils", "Basophils");
		public static readonly Table0550 BID = new Table0550("BID", "Bile Duct", "Bile Duct");
		public static readonly Table0550 BIFL = new Table0550("BIFL", "Bile fluid", "Bile fluid");
		public static readonly Table0550 BLAD = new Table0550("BLAD", "Bladder", "Bladder");
		/// <summary>
		/// The input "blood" stops at this code in the first pass, so the description pass never
		/// runs. BLD, BLDA, BLDC, BLDV and CBLD need their codes or their full comma-separated
		/// descriptions, for example "blood, whole" for BLD.
		/// </summary>
		public static readonly Table0550 BLOOD  = new Table0550("BLOOD", "Blood", "Blood");
		public static readonly Table0550 BLDA = new Table0550("BLDA", "Blood, Arterial", "Blood, Arterial");
		public static readonly Table0550 BLDC = new Table0550("BLDC", "Blood, Capillary", "Blood, Capillary");
		public static readonly Table0550 BLDV = new Table0550("BLDV", "Blood, Venous", "Blood, Venous");
		/// <summary>
		/// Matching is whole-string and never reorders words, so "blood, cord" returns this entry
		/// while "cord blood" returns CORD further down. The two are separate entries with separate
		/// codes.
		/// </summary>
		public static readonly Table0550 CBLD = new Table0550("CBLD", "Blood, Cord", "Blood, Cord");
		public static readonly Table0550 BLD = new Table0550("BLD", "Blood, Whole", "Blood, Whole");
		public static readonly Table0550 BDY = new Table0550("BDY", "Body, Whole", "Body, Whole");
		public static readonly Table0550 BON = new Table0550("BON", "Bone", "Bone");
		/// <summary>
		/// "bone marrow" reaches this entry through its description. The single word "marrow"
		/// returns MAR instead, whose description is exactly "Marrow", because matching never looks
		/// for a word inside a longer description.
		/// </summary>
		public static readonly Table0550 BMAR = new Table0550("BMAR", "Bone marrow", "Bone marrow");
		public static readonly Table0550 BOWEL = new Table0550("BOWEL", "Bowel", "Bowel");
		public static readonly Table0550 BOWLA = new Table0550("BOWLA", "Bowel, Large", "Bowel, Large");
		public static readonly Table0550 BOWSM = new Table0550("BOWSM", "Bowel, Small", "Bowel, Small");
		public static readonly Table0550 BRA = new Table0550("BRA", "Brachial", "Brachial");
		public static readonly Table0550 BRAIN = new Table0550("BRAIN", "Brain", "Brain");
		public static readonly Table0550 BCYS = new Table0550("BCYS", "Brain Cyst Fluid", "Brain Cyst Fluid");
		public static readonly Table0550 BRST = new Table0550("BRST", "Breast", "Breast");
		public static readonly Table0550 BRSTFL = new Table0550("BRSTFL", "Breast fluid", "Breast fluid");
		public static readonly Table0550 BRO = new Table0550("BRO", "Bronchial", "Bronchial");
		public static readonly Table0550 BROCH = new Table0550("BROCH", "Bronchiole/Bronchiolar", "Bronchiole/Bronchiolar");
		public static readonly Table0550 BRONC = new Table0550("BRONC", "Bronchus/Bronchial", "Bronchus/Bronchial");
		public static readonly Table0550 BRV = new Table0550("BRV", "Broviac", "Broviac");
		public static readonly Table0550 BUCCA = new Table0550("BUCCA", "Buccal", "Buccal");
		public static readonly Table0550 BURSA = new Table0550("BURSA", "Bursa", "Bursa");
		public static readonly Table0550 BURSF = new Table0550("BURSF", "Bursa Fluid", "Bursa Fluid");
		public static readonly Table0550 BUTT = new Table0550("BUTT", "Buttocks", "Buttocks");
		public static readonly Table0550 CALF = new Table0550("CALF", "Calf", "Calf");
		public static readonly Table0550 CANAL = new Table0550("CANAL", "Canal", "Canal");
		public static readonly Table0550 CANLI = new Table0550("CANLI", "Canaliculis", "Canaliculis");
		public static readonly Table0550 CNL = new Table0550("CNL", "Cannula", "Cannula");
		public static readonly Table0550 CANTH = new Table0550("CANTH", "Canthus", "Canthus");
		public static readonly Table0550 CDM = new Table0550("CDM", "Cardiac Muscle", "Cardiac Muscle");
		public static readonly Table0550 CARO = new Table0550("CARO", "Carotid", "Carotid");
		public static readonly Table0550 CARP = new Table0550("CARP", "Carpal", "Carpal");
		public static readonly Table0550 CAVIT = new Table0550("CAVIT", "Cavity", "Cavity");
		/// <summary>
		/// Found only by "CHE" or by the full text "Cavity, Chest". The input "cavity" returns
		/// CAVIT on the line above, and "chest" never reaches this entry, since neither word alone
		/// equals this description.
		/// </summary>
		public static readonly Table0550 CHE = new Table0550("CHE", "Cavity, Chest", "Cavity, Chest");
		public static readonly Table0550 CECUM = new Table0550("CECUM", "Cecum/Cecal", "Cecum/Cecal");
		public static readonly Table0550 CSF = new Table0550("CSF", "Cerebral Spinal Fluid", "Cerebral Spinal Fluid");
		public static readonly Table0550 CVX = new Table0550("CVX", "Cervix", "Cervix");
		public static readonly Table0550 CERVUT = new Table0550("CERVUT", "Cervix/Uterus", "Cervix/Uterus");
		public static readonly Table0550 CHEEK = new Table0550("CHEEK", "Cheek", "Cheek");
		/// <summary>
		/// The input "chest" returns CHEST through its code, although this entry matches the same
		/// input through its description.
		/// </summary>
		public static readonly Table0550 CHES = new Table0550("CHES", "Chest", "Chest");
		/// <summary>
		/// No entry has the code "CHEST TUBE", so "chest tube" goes to the description pass. That
		/// pass returns this entry, which comes before the next one with the same description. The
		/// next entry is therefore reached only through its own code.
		/// </summary>
		public static readonly Table0550 CHEST = new Table0550("CHEST", "Chest Tube", "Chest Tube");
		/// <summary>
		/// Lookup compares against the Value string passed here, not against the field name, so the
		/// input "CHESTA" does not match this entry's code in the first pass.
		/// </summary>
		public static readonly Table0550 CHESTA = new Table0550("CHESTÂ", "Chest Tube", "Chest Tube");
		public static readonly Table0550 CHIN = new Table0550("CHIN", "Chin", "Chin");
		public static readonly Table0550 CIRCU = new Table0550("CIRCU", "Circumcision Site", "Circumcision Site");
		public static readonly Table0550 CLAVI = new Table0550("CLAVI", "Clavicle/Clavicular", "Clavicle/Clavicular");
		public static readonly Table0550 CLITO = new Table0550("CLITO", "Clitoral", "Clitoral");
		public static readonly Table0550 CLIT = new Table0550("CLIT", "Clitoris", "Clitoris");
		public static readonly Table0550 COCCG = new Table0550("COCCG", "Coccygeal", "Coccygeal");
		public static readonly Table0550 COCCY = new Table0550("COCCY", "Coccyx", "Coccyx");
		public static readonly Table0550 COLON = new Table0550("COLON", "Colon", "Colon");
		public static readonly Table0550 COLOS = new Table0550("COLOS", "Colostomy", "Colostomy");
		public static readonly Table0550 COS = new Table0550("COS", "Colostomy Stoma", "Colostomy Stoma");
		public static readonly Table0550 CDUCT = new Table0550("CDUCT", "Common Duct", "Common Duct");
		public static readonly Table0550 CONJ = new Table0550("CONJ", "Conjunctiva", "Conjunctiva");
		public static readonly Table0550 CORAL = new Table0550("CORAL", "Coral", "Coral");
		/// <summary>
		/// A lookup for "cord" returns CORD through its code, so this entry is reached only by its
		/// code "COR".
		/// </summary>
		public static readonly Table0550 COR = new Table0550("COR", "Cord", "Cord");
		/// <summary>
		/// Besides the code "CORD", the description pass returns this entry for "cord blood". VOC,
		/// SPCOR and the other entries whose descriptions contain the word cord are never reached
		/// by "cord" alone.
		/// </summary>
		public static readonly Table0550 CORD = new Table0550("CORD", "Cord Blood", "Cord Blood");
		public static readonly Table0550 CORN = new Table0550("CORN", "Cornea", "Cornea");
		public static readonly Table0550 CRANE = new Table0550("CRANE", "Cranium, ethmoid", "Cranium, ethmoid");
		public static readonly Table0550 CRANF = new Table0550("CRANF", "Cranium, frontal", "Cranium, frontal");
		public static readonly Table0550 CRANO = new Table0550("CRANO", "Cranium, occipital", "Cranium, occipital");
		public static readonly Table0550 CRANP = new Table0550("CRANP", "Cranium, parietal", "Cranium, parietal");
		public static readonly Table0550 CRANS = new Table0550("CRANS", "Cranium, sphenoid", "Cranium, sphenoid");
		public static readonly Table0550 CRANT = new Table0550("CRANT", "Cranium, temporal", "Cranium, temporal");
		public static readonly Table0550 CUBIT = new Table0550("CUBIT", "Cubitus", "Cubitus");
		public static readonly Table0550 CUFF = new Table0550("CUFF", "Cuff", "Cuff");
		public static readonly Table0550 CULD = new Table0550("CULD", "Cul De Sac", "Cul De Sac");
		public static readonly Table0550 CULDO = new Table0550("CULDO", "Culdocentesis", "Culdocentesis");
		public static readonly Table0550 DELT = new Table0550("DELT", "Deltoid", "Deltoid");
		public static readonly Table0550 DENTA = new Table0550("DENTA", "Dental", "Dental");
		/// <summary>
		/// "dental" returns DENTA on the line above by description, and "gum" returns GUM by code.
		/// This entry needs "DEN" or the full "Dental Gingiva".
		/// </summary>
		public static readonly Table0550 DEN = new Table0550("DEN", "Dental Gingiva", "Dental Gingiva");
		public static readonly Table0550 DIAF = new Table0550("DIAF", "Dialysis Fluid", "Dialysis Fluid");
		public static readonly Table0550 DPH = new Table0550("DPH", "Diaphragm", "Diaphragm");
		public static readonly Table0550 DIGIT = new Table0550("DIGIT", "Digit", "Digit");
		public static readonly Table0550 DISC = new Table0550("DISC", "Disc", "Disc");
		public static readonly Table0550 DORS = new Table0550("DORS", "Dorsum/Dorsal", "Dorsum/Dorsal");
		public static readonly Table0550 DUFL = new Table0550("DUFL", "Duodenal Fluid", "Duodenal Fluid");
		public static readonly Table0550 DUODE = new Table0550("DUODE", "Duodenum/Duodenal", "Duodenum/Duodenal");
		public static readonly Table0550 DUR = new Table0550("DUR", "Dura", "Dura");
		/// <summary>
		/// Code and description are the same text, so "ear" is settled in the first pass. EARBI,
		/// EARBM, EARBS and EARLO share the prefix but not the whole string, so none of them
		/// competes for it.
		/// </summary>
		public static readonly Table0550 EAR = new Table0550("EAR", "Ear", "Ear");
		public static readonly Table0550 EARBI = new Table0550("EARBI", "Ear bone, incus", "Ear bone, incus");
		public static readonly Table0550 EARBM = new Table0550("EARBM", "Ear bone, malleus", "Ear bone, malleus");
		public static readonly Table0550 EARBS = new Table0550("EARBS", "Ear bone,stapes", "Ear bone,stapes");
		public static readonly Table0550 EARLO = new Table0550("EARLO", "Ear Lobe", "Ear Lobe");
		public static readonly Table0550 ELBOW = new Table0550("ELBOW", "Elbow", "Elbow");
		public static readonly Table0550 ELBOWJ = new Table0550("ELBOWJ", "Elbow Joint", "Elbow Joint");
		public static readonly Table0550 ENDC = new Table0550("ENDC", "Endocardium", "Endocardium");
		public static readonly Table0550 EC = new Table0550("EC", "Endocervical", "Endocervical");
		public static readonly Table0550 EOLPH = new Table0550("EOLPH", "endolpthamitis", "endolpthamitis");
		public static readonly Table0550 ENDM = new Table0550("ENDM", "Endometrium", "Endometrium");
		public static readonly Table0550 ET = new Table0550("ET", "Endotracheal", "Endotracheal");
		public static readonly Table0550 EUR = new Table0550("EUR", "Endourethral", "Endourethral");
		public static readonly Table0550 EOS = new Table0550("EOS", "Eosinophils", "Eosinophils");
		public static readonly Table0550 EPICA = new Table0550("EPICA", "Epicardial", "Epicardial");
		public static readonly Table0550 EPICM = new Table0550("EPICM", "Epicardium", "Epicardium");
		public static readonly Table0550 EPD = new Table0550("EPD", "Epididymis", "Epididymis");
		public static readonly Table0550 EPIDU = new Table0550("EPIDU", "Epidural", "Epidural");
		public static readonly Table0550 EPIGL = new Table0550("EPIGL", "Epiglottis", "Epiglottis");
		public static readonly Table0550 ESOPG = new Table0550("ESOPG", "Esophageal", "Esophageal");
		public static readonly Table0550 ESO = new Table0550("ESO", "Esophagus", "Esophagus");
		public static readonly Table0550 ETHMO = new Table0550("ETHMO", "Ethmoid", "Ethmoid");
		/// <summary>
		/// Its description reverses the word order of JUGE's "Jugular, External". The input
		/// "external jugular" therefore returns this entry and "jugular, external" returns JUGE, so
		/// the two never collide.
		/// </summary>
		public static readonly Table0550 Â = new Table0550("Â", "External Jugular", "External Jugular");
		public static readonly Table0550 EYE = new Table0550("EYE", "Eye", "Eye");
		public static readonly Table0550 BROW = new Table0550("BROW", "Eyebrow", "Eyebrow");
		public static readonly Table0550 EYELI = new Table0550("EYELI", "Eyelid", "Eyelid");
		public static readonly Table0550 FACE = new Table0550("FACE", "Face", "Face");
		public static readonly Table0550 FBINC = new Table0550("FBINC", "Facial bone, inferior nasal concha", "Facial bone, inferior nasal concha");
		public static readonly Table0550 FBLAC = new Table0550("FBLAC", "Facial bone, lacrimal", "Facial bone, lacrimal");
		public static readonly Table0550 FBMAX = new Table0550("FBMAX", "Facial bone, maxilla", "Facial bone, maxilla");
		public static readonly Table0550 FBNAS = new Table0550("FBNAS", "Facial bone, nasal", "Facial bone, nasal");
		public static readonly Table0550 FBPAL = new Table0550("FBPAL", "Facial bone, palatine", "Facial bone, palatine");
		public static readonly Table0550 FBVOM = new Table0550("FBVOM", "Facial bone, vomer", "Facial bone, vomer");
		public static readonly Table0550 FBZYG = new Table0550("FBZYG", "Facial bone, zygomatic", "Facial bone, zygomatic");
		public static readonly Table0550 FALLT = new Table0550("FALLT", "Fallopian Tube", "Fallopian Tube");
		public static readonly Table0550 FEMOR = new Table0550("FEMOR", "Femoral", "Femoral");
		public static readonly Table0550 FMH = new Table0550("FMH", "Femoral Head", "Femoral Head");
		public static readonly Table0550 FEMUR = new Table0550("FEMUR", "Femur", "Femur");
		public static readonly Table0550 FET = new Table0550("FET", "Fetus", "Fetus");
		public static readonly Table0550 FIBU = new Table0550("FIBU", "Fibula", "Fibula");
		public static readonly Table0550 FING = new Table0550("FING", "Finger", "Finger");
		public static readonly Table0550 FINGN = new Table0550("FINGN", "Finger Nail", "Finger Nail");
		public static readonly Table0550 FOL = new Table0550("FOL", "Follicle", "Follicle");
		public static readonly Table0550 FOOT = new Table0550("FOOT", "Foot", "Foot");
		public static readonly Table0550 FOREA = new Table0550("FOREA", "Forearm", "Forearm");
		public static readonly Table0550 FOREH = new Table0550("FOREH", "Forehead", "Forehead");
		public static readonly Table0550 FORES = new Table0550("FORES", "Foreskin", "Foreskin");
		public static readonly Table0550 FOURC = new Table0550("FOURC", "Fourchette", "Fourchette");
        /// <summary>
        /// Spaces count in both passes: "gall bladder" matches this description, while
        /// "gallbladder" matches no code or description and returns null.
        /// </summary>
        public static readonly Table0550 GB   = new Table0550("GB", "Gall Bladder", "Gall Bladder");
		public static readonly Table0550 GEN = new Table0550("GEN", "Genital", "Genital");
		public static readonly Table0550 GVU  = new Table0550("GVU", "Genital - Vulva", "Genital - Vulva");
		public static readonly Table0550 GENC = new Table0550("GENC", "Genital Cervix", "Genital Cervix");
		public static readonly Table0550 GL = new Table0550("GL", "Genital Lesion", "Genital Lesion");
		public static readonly Table0550 GENL = new Table0550("GENL", "Genital Lochia", "Genital Lochia");
		public static readonly Table0550 GLAND = new Table0550("GLAND", "Gland", "Gland");
		public static readonly Table0550 GLANS = new Table0550("GLANS", "Glans", "Glans");
		public static readonly Table0550 GLUTE = new Table0550("GLUTE", "Gluteal", "Gluteal");
		public static readonly Table0550 GLUT = new Table0550("GLUT", "Gluteus", "Gluteus");
		public static readonly Table0550 GLUTM = new Table0550("GLUTM", "Gluteus Medius", "Gluteus Medius");
		public static readonly Table0550 GROIN = new Table0550("GROIN", "Groin", "Groin");
		public static readonly Table0550 GUM = new Table0550("GUM", "Gum", "Gum");
		public static readonly Table0550 HAR = new Table0550("HAR", "Hair", "Hair");
		public static readonly Table0550 HAL = new Table0550("HAL", "Hallux", "Hallux");
		public static readonly Table0550 HAND = new Table0550("HAND", "Hand", "Hand");
		public static readonly Table0550 HEAD = new Table0550("HEAD", "Head", "Head");
		public static readonly Table0550 HART = new Table0550("HART", "Heart", "Heart");
		public static readonly Table0550 HV = new Table0550("HV", "Heart Valve", "Heart Valve");
		public static readonly Table0550 HVB = new Table0550("HVB", "Heart Valve, Bicuspid", "Heart Valve, Bicuspid");
		public static readonly Table0550 HVT  = new Table0550("HVT", "Heart Valve, Tricuspid", "Heart Valve, Tricuspid");
		public static readonly Table0550 HEEL = new Table0550("HEEL", "Heel", "Heel");
		public static readonly Table0550 HEM = new Table0550("HEM", "Hemorrhoid", "Hemorrhoid");
		public static readonly Table0550 HIP = new Table0550("HIP", "Hip", "Hip");
		public static readonly Table0550 HIPJ = new Table0550("HIPJ", "Hip Joint", "Hip Joint");
		public static readonly Table0550 HUMER = new Table0550("HUMER", "Humerus", "Humerus");
		public static readonly Table0550 HYMEN = new Table0550("HYMEN", "Hymen", "Hymen");
		public static readonly Table0550 ILC = new Table0550("ILC", "Ileal Conduit", "Ileal Conduit");
		public static readonly Table0550 ILE = new Table0550("ILE", "Ileal Loop", "Ileal Loop");
		public static readonly Table0550 ILEOS = new Table0550("ILEOS", "Ileostomy", "Ileostomy");
		public static readonly Table0550 ILEUM = new Table0550("ILEUM", "Ileum", "Ileum");
		public static readonly Table0550 ILIAC = new Table0550("ILIAC", "Iliac", "Iliac");
		public static readonly Table0550 ILCR = new Table0550("ILCR", "Iliac Crest", "Iliac Crest");
		public static readonly Table0550 ILCON = new Table0550("ILCON", "Ilical Conduit", "Ilical Conduit");
		public static readonly Table0550 INGUI = new Table0550("INGUI", "Inguinal", "Inguinal");
		public static readonly Table0550 JUGI = new Table0550("JUGI", "Jugular, Internal", "Jugular, Internal");
		public static readonly Table0550 INT = new Table0550("INT", "Intestine", "Intestine");
		public static readonly Table0550 ICX = new Table0550("ICX", "Intracervical", "Intracervical");
		public static readonly Table0550 INASA = new Table0550("INASA", "Intranasal", "Intranasal");
		public static readonly Table0550 INTRU = new Table0550("INTRU", "Intrauterine", "Intrauterine");
		public static readonly Table0550 INTRO = new Table0550("INTRO", "Introitus", "Introitus");
		public static readonly Table0550 ISCHI = new Table0550("ISCHI", "Ischium", "Ischium");
		public static readonly Table0550 JAW = new Table0550("JAW", "Jaw", "Jaw");
		public static readonly Table0550 KIDN = new Table0550("KIDN", "Kidney", "Kidney");
		/// <summary>
		/// This entry repeats the description of KIDN on the line above, so "kidney" returns KIDN
		/// in the description pass. Like the second Chest Tube entry, this one is reached only by
		/// its exact Value, which differs from the field name.
		/// </summary>
		public static readonly Table0550 KIDNA = new Table0550("KIDNÂ", "Kidney", "Kidney");
		public static readonly Table0550 KNEE = new Table0550("KNEE", "Knee", "Knee");
		public static readonly Table0550 KNEEF = new Table0550("KNEEF", "Knee Fluid", "Knee Fluid");
		public static readonly Table0550 KNEEJ = new Table0550("KNEEJ", "Knee Joint", "Knee Joint");
		public static readonly Table0550 LABIA = new Table0550("LABIA", "Labia", "Labia");
		public static readonly Table0550 LABMA = new Table0550("LABMA", "Labia Majora", "Labia Majora");
        public static readonly Table0550 LABMI = new Table0550("LABMI", "Labia Minora", "Labia Minora");
		public static readonly Table0550 LACRI = new Table0550("LACRI", "Lacrimal", "Lacrimal");
		public static readonly Table0550 LAM = new Table0550("LAM", "Lamella", "Lamella");
		/// <summary>
		/// Its place among the L entries does not affect lookup, since no other entry shares its
		/// code or description. "intestine" returns INT by description, and "large intestine"
		/// returns null because words are never reordered.
		/// </summary>
		public static readonly Table0550 INSTL = new Table0550("INSTL", "Intestine, Large", "Intestine, Large");
		public static readonly Table0550 LARYN = new Table0550("LARYN", "Larynx", "Larynx");
		public static readonly Table0550 LEG = new Table0550("LEG", "Leg", "Leg");
		public static readonly Table0550 LENS = new Table0550("LENS", "Lens", "Lens");
		public static readonly Table0550 WBC = new Table0550("WBC", "Leukocytes", "Leukocytes");
		public static readonly Table0550 LING = new Table0550("LING", "Lingual", "Lingual");
		public static readonly Table0550 LINGU = new Table0550("LINGU", "Lingula", "Lingula");
		public static readonly Table0550 LIP = new Table0550("LIP", "Lip", "Lip");
		public static readonly Table0550 STOOLL = new Table0550("STOOLL", "Liquid Stool", "Liquid Stool");
		public static readonly Table0550 LIVER = new Table0550("LIVER", "Liver", "Liver");
		public static readonly Table0550 LOBE = new Table0550("LOBE", "Lobe", "Lobe");
		public static readonly Table0550 LOCH = new Table0550("LOCH", "Lochia", "Lochia");
		public static readonly Table0550 ISH = new Table0550("ISH", "Loop, Ishial", "Loop, Ishial");
		public static readonly Table0550 LUMBA = new Table0550("LUMBA", "Lumbar", "Lumbar");
		public static readonly Table0550 LMN = new Table0550("LMN", "Lumen", "Lumen");
		public static readonly Table0550 LUNG = new Table0550("LUNG", "Lung", "Lung");
		/// <summary>
		/// "lymph node" returns this entry. LNG below requires the comma and space of "Lymph Node,
		/// Groin", so "lymph node groin" returns null.
		/// </summary>
		public static readonly Table0550 LN = new Table0550("LN", "Lymph Node", "Lymph Node");
		public static readonly Table0550 LNG = new Table0550("LNG", "Lymph Node, Groin", "Lymph Node, Groin");
		public static readonly Table0550 LYM = new Table0550("LYM", "Lymphocytes", "Lymphocytes");
		public static readonly Table0550 MAC = new Table0550("MAC", "Macrophages", "Macrophages");
		public static readonly Table0550 MALLE = new Table0550("MALLE", "Malleolus", "Malleolus");
		public static readonly Table0550 MANDI = new Table0550("MANDI", "Mandible/Mandibular", "Mandible/Mandibular");
		public static readonly Table0550 MAR = new Table0550("MAR", "Marrow", "Marrow");
		public static readonly Table0550 MAST = new Table0550("MAST", "Mastoid", "Mastoid");
		public static readonly Table0550 MAXIL = new Table0550("MAXIL", "Maxilla/Maxillary", "Maxilla/Maxillary");
		public static readonly Table0550 MAXS = new Table0550("MAXS", "Maxillary Sinus", "Maxillary Sinus");
		public static readonly Table0550 MEATU = new Table0550("MEATU", "Meatus", "Meatus");
		public static readonly Table0550 MEC = new Table0550("MEC", "Meconium", "Meconium");
		public static readonly Table0550 MEDST = new Table0550("MEDST", "Mediastinum", "Mediastinum");
		public static readonly Table0550 MEDU = new Table0550("MEDU", "Medullary", "Medullary");
		public static readonly Table0550 MOU = new Table0550("MOU", "Membrane", "Membrane");
        public static readonly Table0550 MPB  = new Table0550("MPB", "Meninges", "Meninges");
		public static readonly Table0550 METAC = new Table0550("METAC", "Metacarpal", "Metacarpal");
		public static readonly Table0550 METAT = new Table0550("METAT", "Metatarsal", "Metatarsal");
		/// <summary>
		/// "milk" matches this code in the first pass, even though the description reads "Milk,
		/// Breast". "breast milk" matches nothing and returns null, and BRSTFL is a separate entry
		/// for "breast fluid".
		/// </summary>
		public static readonly Table0550 MILK = new Table0550("MILK", "Milk, Breast", "Milk, Breast");
		public static readonly Table0550 MITRL = new Table0550("MITRL", "Mitral Valve", "Mitral Valve");
		public static readonly Table0550 MOLAR = new Table0550("MOLAR", "Molar", "Molar");
		public static readonly Table0550 MP = new Table0550("MP", "Mons Pubis", "Mons Pubis");
		public static readonly Table0550 MONSU = new Table0550("MONSU", "Mons Ureteris", "Mons Ureteris");
		public static readonly Table0550 MONSV = new Table0550("MONSV", "Mons Veneris(Mons Pubis)", "Mons Veneris(Mons Pubis)");
		public static readonly Table0550 MOUTH = new Table0550("MOUTH", "Mouth", "Mouth");
		/// <summary>
		/// The colon is part of the description, so only "mrsa:" or the code "MRSA2" find this
		/// entry; "mrsa" returns null.
		/// </summary>
		public static readonly Table0550 MRSA2 = new Table0550("MRSA2", "Mrsa:", "Mrsa:");
		public static readonly Table0550 MYO = new Table0550("MYO", "Myocardium", "Myocardium");
		public static readonly Table0550 NAIL = new Table0550("NAIL", "Nail", "Nail");
		public static readonly Table0550 NAILB = new Table0550("NAILB", "Nail Bed", "Nail Bed");
		public static readonly Table0550 NAILF = new Table0550("NAILF", "Nail, Finger", "Nail, Finger");
		public static readonly Table0550 NAILT = new Table0550("NAILT", "Nail, Toe", "Nail, Toe");
		public static readonly Table0550 NARES = new Table0550("NARES", "Nares", "Nares");
		public static readonly Table0550 NASL = new Table0550("NASL", "Nasal", "Nasal");
		public static readonly Table0550 NSS = new Table0550("NSS", "Nasal Septum", "Nasal Septum");
		public static readonly Table0550 NLACR = new Table0550("NLACR", "Nasolacrimal", "Nasolacrimal");
		public static readonly Table0550 NP = new Table0550("NP", "Nasopharyngeal/Nasopharynx", "Nasopharyngeal/Nasopharynx");
		public static readonly Table0550 NTRAC = new Table0550("NTRAC", "Nasotracheal", "Nasotracheal");
		public static readonly Table0550 NAVEL = new Table0550("NAVEL", "Navel", "Navel");
		public static readonly Table0550 NECK = new Table0550("NECK", "Neck", "Neck");
		public static readonly Table0550 NERVE = new Table0550("NERVE", "Nerve", "Nerve");
		public static readonly Table0550 NIPPL = new Table0550("NIPPL", "Nipple", "Nipple");
		/// <summary>
		/// "nose" returns NOSE on the next line through its code. This entry needs "NOS" or the
		/// full "Nose (Nasal Passage)", including the space before the parenthesis. NOSE's own
		/// description has no such space, and each text must be typed exactly as stored, apart from
		/// case.
		/// </summary>
		public static readonly Table0550 NOS = new Table0550("NOS", "Nose (Nasal Passage)", "Nose (Nasal Passage)");
		public static readonly Table0550 NOSE = new Table0550("NOSE", "Nose/Nose(outside)", "Nose/Nose(outside)");
		public static readonly Table0550 NOSTR = new Table0550("NOSTR", "Nostril", "Nostril");
		public static readonly Table0550 OCCIP = new Table0550("OCCIP", "Occipital", "Occipital");
		public static readonly Table0550 OLECR = new Table0550("OLECR", "Olecranon", "Olecranon");
		public static readonly Table0550 OMEN = new Table0550("OMEN", "Omentum", "Omentum");
		public static readonly Table0550 ORBIT = new Table0550("ORBIT", "Orbit/Orbital", "Orbit/Orbital");
        public static readonly Table0550 ORO  = new Table0550("ORO", "Oropharynx", "Oropharynx");
		public static readonly Table0550 OSCOX = new Table0550("OSCOX", "Os coxa (pelvic girdle)", "Os coxa (pelvic girdle)");
		public static readonly Table0550 OVARY = new Table0550("OVARY", "Ovary", "Ovary");
		public static readonly Table0550 PALAT = new Table0550("PALAT", "Palate", "Palate");
		public static readonly Table0550 PLATH = new Table0550("PLATH", "Palate, Hard", "Palate, Hard");
		public static readonly Table0550 PLATS = new Table0550("PLATS", "Palate, Soft", "Palate, Soft");
		public static readonly Table0550 PALM = new Table0550("PALM", "Palm", "Palm");
		public static readonly Table0550 PANCR = new Table0550("PANCR", "Pancreas", "Pancreas");
		public static readonly Table0550 PAFL = new Table0550("PAFL", "Pancreatic Fluid", "Pancreatic Fluid");
		public static readonly Table0550 PAS = new Table0550("PAS", "Parasternal", "Parasternal");
		public static readonly Table0550 PARAT = new Table0550("PARAT", "Paratracheal", "Paratracheal");
		public static readonly Table0550 PARIE = new Table0550("PARIE", "Parietal", "Parietal");
		public static readonly Table0550 PARON = new Table0550("PARON", "Paronychia", "Paronychia");
		public static readonly Table0550 PAROT = new Table0550("PAROT", "Parotid/Parotid Gland", "Parotid/Parotid Gland");
		public static readonly Table0550 PATEL = new Table0550("PATEL", "Patella", "Patella");
		public static readonly Table0550 PELV = new Table0550("PELV", "Pelvis", "Pelvis");
		public static readonly Table0550 PENSH = new Table0550("PENSH", "Penile Shaft", "Penile Shaft");
		public static readonly Table0550 PENIS = new Table0550("PENIS", "Penis", "Penis");
		public static readonly Table0550 PANAL = new Table0550("PANAL", "Perianal/Perirectal", "Perianal/Perirectal");
		public static readonly Table0550 PERI = new Table0550("PERI", "Pericardial Fluid", "Pericardial Fluid");
		public static readonly Table0550 PCARD = new Table0550("PCARD", "Pericardium", "Pericardium");
		public static readonly Table0550 PCLIT = new Table0550("PCLIT", "Periclitoral", "Periclitoral");
		public static readonly Table0550 PERIH = new Table0550("PERIH", "Perihepatic", "Perihepatic");
		public static readonly Table0550 PNEAL = new Table0550("PNEAL", "Perineal", "Perineal");
		public static readonly Table0550 PERIN = new Table0550("PERIN", "Perineal Abscess", "Perineal Abscess");
		public static readonly Table0550 PNEPH = new Table0550("PNEPH", "Perinephric", "Perinephric");
		public static readonly Table0550 PNM = new Table0550("PNM", "Perineum", "Perineum");
		public static readonly Table0550 PORBI = new Table0550("PORBI", "Periorbital", "Periorbital");
		public static readonly Table0550 PERRA = new Table0550("PERRA", "Perirectal", "Perirectal");
		public static readonly Table0550 PERIS = new Table0550("PERIS", "Perisplenic", "Perisplenic");
		public static readonly Table0550 PER = new Table0550("PER", "Peritoneal", "Peritoneal");
		public static readonly Table0550 PERT = new Table0550("PERT", "Peritoneal Fluid", "Peritoneal Fluid");
		public static readonly Table0550 PERIT = new Table0550("PERIT", "Peritoneum", "Peritoneum");
		public static readonly Table0550 PTONS = new Table0550("PTONS", "Peritonsillar", "Peritonsillar");
		public static readonly Table0550 PERIU = new Table0550("PERIU", "Periurethal", "Periurethal");
		public static readonly Table0550 PERIV = new Table0550("PERIV", "Perivesicular", "Perivesicular");
		public static readonly Table0550 PHALA = new Table0550("PHALA", "Phalanyx", "Phalanyx");
		public static readonly Table0550 PILO = new Table0550("PILO", "Pilonidal", "Pilonidal");
		public static readonly Table0550 PINNA = new Table0550("PINNA", "Pinna", "Pinna");
		public static readonly Table0550 PLC = new Table0550("PLC", "Placenta", "Placenta");
		public static readonly Table0550 PLACF = new Table0550("PLACF", "Placenta (Fetal Side)", "Placenta (Fetal Side)");
		public static readonly Table0550 PLACM = new Table0550("PLACM", "Placenta (Maternal Side)", "Placenta (Maternal Side)");
		public static readonly Table0550 PLANT = new Table0550("PLANT", "Plantar", "Plantar");
		public static readonly Table0550 PLEUR = new Table0550("PLEUR", "Pleura", "Pleura");
		/// <summary>
		/// "pleural fluid" stops here in the description pass, so PLR on the next line is found
		/// only by "PLR" or by its whole parenthesized description.
		/// </summary>
		public static readonly Table0550 PLEU = new Table0550("PLEU", "Pleural Fluid", "Pleural Fluid");
		public static readonly Table0550 PLR = new Table0550("PLR", "Pleural Fluid (Thoracentesis Fld)", "Pleural Fluid (Thoracentesis Fld)");
		public static readonly Table0550 POPLI = new Table0550("POPLI", "Popliteal", "Popliteal");
		public static readonly Table0550 PREAU = new Table0550("PREAU", "Preauricular", "Preauricular");
		public static readonly Table0550 PRERE = new Table0550("PRERE", "Prerenal", "Prerenal");
		public static readonly Table0550 PRST = new Table0550("PRST", "Prostate Gland", "Prostate Gland");
		public static readonly Table0550 PROS = new Table0550("PROS", "Prostatic Fluid", "Prostatic Fluid");
		public static readonly Table0550 PUBIC = new Table0550("PUBIC", "Pubic", "Pubic");
        public static readonly Table0550 PUL  = new Table0550("PUL", "Pulmonary Artery", "Pulmonary Artery");
		public static readonly Table0550 RADI = new Table0550("RADI", "Radial", "Radial");
		/// <summary>
		/// "radius" matches this code. "radial" matches no code and returns RADI on the line above
		/// through its description.
		/// </summary>
		public static readonly Table0550 RADIUS = new Table0550("RADIUS", "Radius", "Radius");
		public static readonly Table0550 RECTL = new Table0550("RECTL", "Rectal", "Rectal");
		public static readonly Table0550 RECTU = new Table0550("RECTU", "Rectum", "Rectum");
		public static readonly Table0550 RBC = new Table0550("RBC", "Red Blood Cells", "Red Blood Cells");
		public static readonly Table0550 RENL = new Table0550("RENL", "Renal", "Renal");
		public static readonly Table0550 RNP = new Table0550("RNP", "Renal Pelvis", "Renal Pelvis");
		public static readonly Table0550 RPERI = new Table0550("RPERI", "Retroperitoneal", "Retroperitoneal");
		public static readonly Table0550 RIB = new Table0550("RIB", "Rib", "Rib");
		public static readonly Table0550 SACRA = new Table0550("SACRA", "Sacral", "Sacral");
		public static readonly Table0550 SACRO = new Table0550("SACRO", "Sacrococcygeal", "Sacrococcygeal");
		public static readonly Table0550 SACIL = new Table0550("SACIL", "Sacroiliac", "Sacroiliac");
		public static readonly Table0550 SACRU = new Table0550("SACRU", "Sacrum", "Sacrum");
		public static readonly Table0550 SALGL = new Table0550("SALGL", "Salivary Gland", "Salivary Gland");
		public static readonly Table0550 SCALP = new Table0550("SCALP", "Scalp", "Scalp");
		public static readonly Table0550 SCAPU = new Table0550("SCAPU", "Scapula/Scapular", "Scapula/Scapular");
		public static readonly Table0550 SCLER = new Table0550("SCLER", "Sclera", "Sclera");
		public static readonly Table0550 SCROT = new Table0550("SCROT", "Scrotum/Scrotal", "Scrotum/Scrotal");
		public static readonly Table0550 SEMN = new Table0550("SEMN", "Semen", "Semen");
		public static readonly Table0550 SEM = new Table0550("SEM", "Seminal Fluid", "Seminal Fluid");
		public static readonly Table0550 SEPTU = new Table0550("SEPTU", "Septum/Septal", "Septum/Septal");
		public static readonly Table0550 SEROM = new Table0550("SEROM", "Seroma", "Seroma");
		public static readonly Table0550 SHIN = new Table0550("SHIN", "Shin", "Shin");
		public static readonly Table0550 SHOLJ = new Table0550("SHOLJ", "Sholder Joint", "Sholder Joint");
		/// <summary>
		/// No entry has the code "SHOULDER", so "shoulder" goes to the description pass, which
		/// returns this entry. SHOLJ above needs its own code or its stored description.
		/// </summary>
		public static readonly Table0550 SHOL = new Table0550("SHOL", "Shoulder", "Shoulder");
		public static readonly Table0550 SIGMO = new Table0550("SIGMO", "Sigmoid", "Sigmoid");
		public static readonly Table0550 SINUS = new Table0550("SINUS", "Sinus", "Sinus");
		public static readonly Table0550 SKM = new Table0550("SKM", "Skeletal Muscle", "Skeletal Muscle");
		public static readonly Table0550 SKENE = new Table0550("SKENE", "Skene's Gland", "Skene's Gland");
		public static readonly Table0550 SKULL = new Table0550("SKULL", "Skull", "Skull");
		public static readonly Table0550 INSTS = new Table0550("INSTS", "Intestine, Small", "Intestine, Small");
		public static readonly Table0550 SOLE = new Table0550("SOLE", "Sole", "Sole");
		public static readonly Table0550 SPRM = new Table0550("SPRM", "Spermatozoa", "Spermatozoa");
		public static readonly Table0550 SPHEN = new Table0550("SPHEN", "Sphenoid", "Sphenoid");
		public static readonly Table0550 SPCOR = new Table0550("SPCOR", "Spinal Cord", "Spinal Cord");
		public static readonly Table0550 SPLN = new Table0550("SPLN", "Spleen", "Spleen");
		public static readonly Table0550 STER = new Table0550("STER", "Sternum/Sternal", "Sternum/Sternal");
		/// <summary>
		/// The input "stoma" returns STOMA through its code rather than this entry through its
		/// description.
		/// </summary>
		public static readonly Table0550 STOM = new Table0550("STOM", "Stoma", "Stoma");
		/// <summary>
		/// "stoma, urinary" returns this entry by description, but "urinary stoma" returns null,
		/// and "stoma" never reaches it.
		/// </summary>
		public static readonly Table0550 USTOM = new Table0550("USTOM", "Stoma, Urinary", "Stoma, Urinary");
		/// <summary>
		/// "stomach" and "stoma" both return this entry, because a code match is preferred over
		/// STOM's description.
		/// </summary>
		public static readonly Table0550 STOMA = new Table0550("STOMA", "Stomach", "Stomach");
		public static readonly Table0550 STUMP = new Table0550("STUMP", "Stump", "Stump");
		public static readonly Table0550 SCLV = new Table0550("SCLV", "Sub Clavian", "Sub Clavian");
		public static readonly Table0550 SDP = new Table0550("SDP", "Subdiaphramatic", "Subdiaphramatic");
		public static readonly Table0550 SUB = new Table0550("SUB", "Subdural", "Subdural");
		public static readonly Table0550 SUBD = new Table0550("SUBD", "Subdural Fluid", "Subdural Fluid");
		public static readonly Table0550 SGF = new Table0550("SGF", "Subgaleal Fluid", "Subgaleal Fluid");
		public static readonly Table0550 SUBM = new Table0550("SUBM", "Submandibular", "Submandibular");
		public static readonly Table0550 SUBX = new Table0550("SUBX", "Submaxillary", "Submaxillary");
		public static readonly Table0550 SUBME = new Table0550("SUBME", "Submental", "Submental");
		public static readonly Table0550 SUBPH = new Table0550("SUBPH", "Subphrenic", "Subphrenic");
		public static readonly Table0550 SPX = new Table0550("SPX", "Supra Cervical", "Supra Cervical");
		public static readonly Table0550 SCLAV = new Table0550("SCLAV", "Supraclavicle/Supraclavicular", "Supraclavicle/Supraclavicular");
		public static readonly Table0550 SUPRA = new Table0550("SUPRA", "Suprapubic", "Suprapubic");
		/// <summary>
		/// "suprapubic" returns SUPRA above by description. This entry answers only to "SUPB" or
		/// "suprapubic specimen".
		/// </summary>
		public static readonly Table0550 SUPB = new Table0550("SUPB", "Suprapubic Specimen", "Suprapubic Specimen");
		public static readonly Table0550 SWT = new Table0550("SWT", "Sweat", "Sweat");
		public static readonly Table0550 SWTG = new Table0550("SWTG", "Sweat Gland", "Sweat Gland");
		public static readonly Table0550 SYNOL = new Table0550("SYNOL", "Synovial", "Synovial");
		/// <summary>
		/// "synovial fluid" returns this entry, "synovial" returns SYNOL above and "synovium"
		/// returns SYNOV below, each by its whole description.
		/// </summary>
		public static readonly Table0550 SYN = new Table0550("SYN", "Synovial Fluid", "Synovial Fluid");
		public static readonly Table0550 SYNOV = new Table0550("SYNOV", "Synovium", "Synovium");
		public static readonly Table0550 TARS = new Table0550("TARS", "Tarsal", "Tarsal");
		public static readonly Table0550 TDUCT = new Table0550("TDUCT", "Tear Duct", "Tear Duct");
		public static readonly Table0550 TEAR = new Table0550("TEAR", "Tears", "Tears");
		public static readonly Table0550 TEMPL = new Table0550("TEMPL", "Temple", "Temple");
		public static readonly Table0550 TEMPO = new Table0550("TEMPO", "Temporal", "Temporal");
		public static readonly Table0550 TML = new Table0550("TML", "Temporal Lobe", "Temporal Lobe");
		/// <summary>
		/// Both names sit inside one description string, so neither "testicle" nor "testis" returns
		/// this entry. Only "TESTI" or "Testicle(Testis)" find it, and "testis" does not equal the
		/// code "TESTI".
		/// </summary>
		public static readonly Table0550 TESTI = new Table0550("TESTI", "Testicle(Testis)", "Testicle(Testis)");
		public static readonly Table0550 THIGH = new Table0550("THIGH", "Thigh", "Thigh");
		public static readonly Table0550 THORA = new Table0550("THORA", "Thorax/Thoracic/Thoracentesis", "Thorax/Thoracic/Thoracentesis");
		public static readonly Table0550 THRB = new Table0550("THRB", "Throat", "Throat");
		public static readonly Table0550 THUMB = new Table0550("THUMB", "Thumb", "Thumb");
		public static readonly Table0550 TNL = new Table0550("TNL", "Thumbnail", "Thumbnail");
		public static readonly Table0550 THM = new Table0550("THM", "Thymus", "Thymus");
		public static readonly Table0550 THYRD = new Table0550("THYRD", "Thyroid", "Thyroid");
		public static readonly Table0550 TIBIA = new Table0550("TIBIA", "Tibia", "Tibia");
		public static readonly Table0550 TOE = new Table0550("TOE", "Toe", "Toe");
		public static readonly Table0550 TOEN = new Table0550("TOEN", "Toe Nail", "Toe Nail");
		public static readonly Table0550 TONG = new Table0550("TONG", "Tongue", "Tongue");
		public static readonly Table0550 TONS = new Table0550("TONS", "Tonsil", "Tonsil");
		public static readonly Table0550 TOOTH = new Table0550("TOOTH", "Tooth", "Tooth");
		public static readonly Table0550 TSK = new Table0550("TSK", "Tooth Socket", "Tooth Socket");
		public static readonly Table0550 TRCHE = new Table0550("TRCHE", "Trachea/Tracheal", "Trachea/Tracheal");
		public static readonly Table0550 TBRON = new Table0550("TBRON", "Transbronchial", "Transbronchial");
		public static readonly Table0550 TCN = new Table0550("TCN", "Transcarina Asp", "Transcarina Asp");
		public static readonly Table0550 ULNA = new Table0550("ULNA", "Ulna/Ulnar", "Ulna/Ulnar");
		public static readonly Table0550 UMB = new Table0550("UMB", "Umbilical Blood", "Umbilical Blood");
		/// <summary>
		/// Slash-joined descriptions match only as a whole. "umbilical" and "umbilicus" both return
		/// null, while "umbilicus/umbilical" returns this entry. UMB above is "Umbilical Blood".
		/// </summary>
		public static readonly Table0550 UMBL = new Table0550("UMBL", "Umbilicus/Umbilical", "Umbilicus/Umbilical");
		public static readonly Table0550 URET = new Table0550("URET", "Ureter", "Ureter");
		public static readonly Table0550 URTH = new Table0550("URTH", "Urethra", "Urethra");
		public static readonly Table0550 UTERI = new Table0550("UTERI", "Uterine", "Uterine");
		/// <summary>
		/// "cul de sac" returns CULD through its description "Cul De Sac", since case is ignored.
		/// This entry needs the slashes of "Uterine Cul/De/Sac" or its code.
		/// </summary>
		public static readonly Table0550 SAC = new Table0550("SAC", "Uterine Cul/De/Sac", "Uterine Cul/De/Sac");
		public static readonly Table0550 UTER = new Table0550("UTER", "Uterus", "Uterus");
		public static readonly Table0550 VAGIN = new Table0550("VAGIN", "Vagina/Vaginal", "Vagina/Vaginal");
		public static readonly Table0550 VCUFF = new Table0550("VCUFF", "Vaginal Cuff", "Vaginal Cuff");
		public static readonly Table0550 VGV = new Table0550("VGV", "Vaginal Vault", "Vaginal Vault");
		public static readonly Table0550 VAL = new Table0550("VAL", "Valve", "Valve");
		public static readonly Table0550 VAS = new Table0550("VAS", "Vas Deferens", "Vas Deferens");
		public static readonly Table0550 VASTL = new Table0550("VASTL", "Vastus Lateralis", "Vastus Lateralis");
		public static readonly Table0550 VAULT = new Table0550("VAULT", "Vault", "Vault");
		public static readonly Table0550 VEIN = new Table0550("VEIN", "Vein", "Vein");
		public static readonly Table0550 VENTG = new Table0550("VENTG", "Ventragluteal", "Ventragluteal");
		/// <summary>
		/// "csf" matches the code of the CSF entry in the first pass, and "cerebral spinal fluid"
		/// matches that entry's description. This entry is found by "VCSF" or "ventricular csf".
		/// </summary>
		public static readonly Table0550 VCSF = new Table0550("VCSF", "Ventricular CSF", "Ventricular CSF");
		public static readonly Table0550 VERMI = new Table0550("VERMI", "Vermis Cerebelli", "Vermis Cerebelli");
		public static readonly Table0550 VERTC = new Table0550("VERTC", "Vertebra, cervical", "Vertebra, cervical");
		public static readonly Table0550 VERTL = new Table0550("VERTL", "Vertebra, lumbar", "Vertebra, lumbar");
		public static readonly Table0550 VERTT = new Table0550("VERTT", "Vertebra, thoracic", "Vertebra, thoracic");
		public static readonly Table0550 VESI = new Table0550("VESI", "Vesicle", "Vesicle");
		public static readonly Table0550 VESCL = new Table0550("VESCL", "Vesicular", "Vesicular");
		public static readonly Table0550 VESFLD = new Table0550("VESFLD", "Vesicular Fluid", "Vesicular Fluid");
		public static readonly Table0550 VESTI = new Table0550("VESTI", "Vestibule(Genital)", "Vestibule(Genital)");
		public static readonly Table0550 VITR = new Table0550("VITR", "Vitreous Fluid", "Vitreous Fluid");
		/// <summary>
		/// Found by "vocal cord" or "VOC". It does not compete with COR or CORD, since their texts
		/// are different whole strings.
		/// </summary>
		public static readonly Table0550 VOC = new Table0550("VOC", "Vocal Cord", "Vocal Cord");
		public static readonly Table0550 VULVA = new Table0550("VULVA", "Vulva", "Vulva");
		/// <summary>
		/// This is the last entry. Any new entry added below it loses every lookup collision with
		/// an entry above that matches the same way, by code or by description.
		/// </summary>
		public static readonly Table0550 WRIST = new Table0550("WRIST", "Wrist", "Wrist");

    }
}
