/*
 * Builds a fixed, index-based glyph table for a GlyphListEncoding subclass, together with its
 * reverse lookup. A static constructor fills an array of Symbols.EntryKey values, where an entry's
 * position in the array is its code. It then walks that array once to build a dictionary from each
 * entry that is not empty back to its position. Both structures are static and built a single
 * time. Every instance hands the same two objects to the base class through the GetGlyphs and
 * GetCodeMap overrides. The constructor must finish before either override is used, and the
 * runtime's static-initialization rules ensure this.
 */
using System.Collections.Generic;

namespace Text.Tables {
    /// <summary>
    /// The subclass adds no behavior of its own beyond supplying the two tables. Whatever encoding
    /// or decoding GlyphListEncoding performs with them is defined in the base type. A maintainer
    /// who changes the table contents changes the results of that base logic for every instance of
    /// this class at once, because nothing here is per-instance.
    /// </summary>
    internal class StringIndexTable : FontEncodings.Glyphs.GlyphListEncoding {
        /// <summary>
        /// Code-to-key table: the array index is the code, and the element is the key for that
        /// code. Positions matter more than contents. Inserting, deleting or reordering one element
        /// moves every later entry to a different code. That also changes the values stored in
        /// codeMap, since codeMap is derived from these positions.
        /// </summary>
        private static readonly Symbols.EntryKey[] glyphs;
        /// <summary>
        /// Key-to-code table, the inverse of glyphs for non-empty entries only. A key maps to the
        /// index where it sits in glyphs, narrowed to ushort. Entries whose IsEmpty() returns true
        /// never appear here, so looking one up finds nothing.
        /// </summary>
        private static readonly Dictionary<Symbols.EntryKey, ushort> codeMap;
        /// <summary>
        /// Runs once, before the first access to the type or creation of an instance. Because of
        /// that single run, the loop below needs no locking or repeated-initialization guard. Any
        /// exception thrown in here is reported as a TypeInitializationException. The type then
        /// stays unusable for the rest of the process, so a bad table entry fails every later use,
        /// not just the first.
        /// </summary>
        static StringIndexTable() {
            // Entries are listed in code order. The leading run, several interior slots and the
            // final slot are built with Symbols.EntryKey.Create on the empty string. All other
            // slots take their key from ResourceKeys.StringLookup.GetMessage, called with an
            // integer produced by a constant expression. The unchecked context lets those constant
            // shifts, negations and additions wrap instead of being rejected as overflowing at
            // compile time. Keep one line per slot: a slot's line position alone decides its code.
            // For example, the element written as the sixty-sixth line in this list is index 65.
            // It is stored in codeMap under 65 and returned by glyphs[65].
            glyphs = unchecked(new Symbols.EntryKey[]
            {
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774087430)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572701944)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881461082)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951348514)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395807643)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107382464)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854357052)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-952583019) ^ 952506311)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(1641709450) ^ -1641753394)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(2041915372) ^ -2041869104)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625899599)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-1471515619) ^ 1471471417)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476758210)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076337994)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-1471515619) ^ 1471471387)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1781942620 + -2092978412 ^ 419967162)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498659932)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455273422)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 562968302)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299055585)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315267494)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876950715)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(214922526 - -1828420039 ^ 2043394991)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(1767453179) ^ -1767400623)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 562968210)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1188957657 ^ 1189042353)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976965671)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476758362)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1006950513)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834461070)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367428065)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123646692)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-575197598 + -1960064289 ^ 1759751401)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138813564)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801390737)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1007007542)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043121255)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315267400)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469669124)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555598542)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521675325)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498591702)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1399948831 - 1091270228 ^ 308763073)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-269789172 + -2142251449 ^ 1882880071)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580204873)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591019354)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383616140)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555599134)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-227892065 - -114470696 ^ -113506943)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-575197598 + -1960064289 ^ 1759751953)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(459544281 - -136496777 ^ 596085560)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025327574)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035230276)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431167590)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092766721)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1400975733)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092766741)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27322301)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834461368)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637728942)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834461348)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(694742384) ^ -694795176)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642132408)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642132410)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44740936)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342231019)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881461540)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473489388)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72635176)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025327274)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188963801)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493898067)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(214922526 - -1828420039 ^ 2043394515)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(1376176299) ^ -1376231403)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(459544281 - -136496777 ^ 596085288)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951347966)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881461384)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72635202)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333607840)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383616450)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1029908452 + 410105151 ^ 1440058021)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589251276)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493898211)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(1641709450) ^ -1641752610)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1188957657 ^ 1189042795)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12763808)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123646086)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136462380)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107383174)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17433785)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082761326)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1007006986)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33445630)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-1585741749) ^ 1585784761)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72637504)),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-1471515619) ^ 1471468481)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052250908)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188965057)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343218969)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383612652)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498657034)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(994512607 + 118193772 ^ 1112790305)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(453850986 ^ 453799708)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092764161)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493900529)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950665349)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(214922526 - -1828420039 ^ 2043393603)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976969191)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774097036)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338367696)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521672477)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562575519)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1007008288)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043118419)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114583484)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(459544281 - -136496777 ^ 596083824)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455272396)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493900629)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688722722)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(775433806) ^ -775517968)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092764621)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-269789172 + -2142251449 ^ 1882879753)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-1471515619) ^ 1471468165)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1387332868 << 2 ^ 1254444386)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455272364)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476761520)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638772808)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136466014)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-952583019) ^ 952507077)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589390601)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138816522)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200993316)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395806417)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082764906)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834458092)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555596068)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622875924)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950664709)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114582684)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(836421526) ^ -836476328)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(1376176299) ^ -1376227989)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082764746)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521673117)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938926398)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(379899479 ^ 379950137)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591016204)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342776086)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374337674)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374337670)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082764586)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72638112)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084421306)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65612559)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1396435778 ^ 1396355480)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794457664)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626394985)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200993040)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338367248)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1046326924 + 520870580 ^ 1567150678)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371844240)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498657402)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-(-952583019) ^ 952506449)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080249379)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66387858)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333604748)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107842746)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200992904)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092763905)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1006950009)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801389233)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520096960)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374337962)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365638191)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107842586)),
                Symbols.EntryKey.Create(""),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084421550)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025330260)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431171056)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184912562)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1400978431)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365638019)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476760124)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431169076)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338366516)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(1046326924 + 520870580 ^ 1567151362)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707636977)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627633091)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052251988)),
                Symbols.EntryKey.Create(ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674445060)),
                Symbols.EntryKey.Create("")
            });
            // Built only after glyphs is fully assigned, because the loop below reads the finished
            // array. The dictionary uses EntryKey's own equality and hashing. Two entries that
            // compare equal are therefore treated as the same key, even if they came from
            // different lookups.
            codeMap = new Dictionary<Symbols.EntryKey, ushort>();
            // Walks every position from 0 up to the array length minus one, in ascending order.
            // The loop variable is the code recorded for each kept entry. An empty array would
            // leave codeMap empty without error. The ushort cast below is lossless only while the
            // array holds at most 65536 entries.
            for (int i = 0; i < StringIndexTable.glyphs.Length; ++i) {
                // Skips slots whose key reports IsEmpty(), so those positions have no reverse
                // mapping. Dictionary.Add throws ArgumentException on a duplicate key. Because of
                // that, two non-empty entries that compare equal stop type initialization instead
                // of one silently replacing the other. As an example, a key at index 40 and an
                // equal key at index 90 would fail at index 90 and not map to either code.
                if (!StringIndexTable.glyphs[i].IsEmpty())
                    StringIndexTable.codeMap.Add(StringIndexTable.glyphs[i], (ushort)i);
            }
        }
        /// <summary>
        /// Instance construction does no work: all state is static and already built by the static
        /// constructor. Creating many instances costs nothing extra, and each one sees the same
        /// tables.
        /// </summary>
        internal StringIndexTable() {
        }
        /// <summary>
        /// Hands the base class the shared code-to-key array. The reference returned is the same
        /// static array on every call and for every instance, not a per-call copy.
        /// </summary>
        protected override Symbols.EntryKey[] GetGlyphs() {
            // Index i of the returned array is the key for code i. Slots whose key reports
            // IsEmpty() stand for codes with no key.
            return StringIndexTable.glyphs;
        }
        /// <summary>
        /// Hands the base class the shared key-to-code dictionary. It is the same static object on
        /// every call and for every instance. It holds exactly the non-empty entries of glyphs,
        /// each mapped to its index.
        /// </summary>
        protected override Dictionary<Symbols.EntryKey, ushort> GetCodeMap() {
            // Consistency rule between the two tables: for any key k present here,
            // glyphs[codeMap[k]] is an entry equal to k. For example, if codeMap maps some key to
            // 33, then glyphs[33] holds that key. That holds because each pair was added from the
            // same index in the static constructor's loop.
            return StringIndexTable.codeMap;
        }
    }
}
