/*
 * Exposes localized message strings as static read-only properties that compute their value on
 * every read and store nothing. Each getter evaluates a constant integer expression and passes it
 * to ResourceKeys.StringLookup.GetMessage. The string that call returns becomes the resource name,
 * which ResourceManager.GetString looks up together with resourceCulture. The getters share only
 * ResourceManager and resourceCulture, both read at call time, so a change to resourceCulture
 * shows up on the next read of any property. No property depends on another, so they can be read
 * in any order.
 */
namespace FENREZA.Matterhorn.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// Every operand in the key expression is a literal, so the integer is fixed when the code
        /// is compiled; each read of the property costs only the GetMessage and GetString calls.
        /// </summary>
        public static string CheckCaptionWPTag {
            get {
                // unchecked(-(-1471515619)) negates a negative literal to get its positive
                // counterpart before the XOR; negating this value cannot overflow, so unchecked
                // has no effect on the result.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471636689), resourceCulture);
            }
        }
        
        public static string CheckCaptionWTTag {
            get {
                // Both XOR operands are negative, so their sign bits cancel and the integer passed
                // on is non-negative. The resource name comes from what GetMessage returns, not
                // from this integer directly.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338403166), resourceCulture);
            }
        }
        
        public static string CheckCaptionXFAIsNotDynamic {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367344391), resourceCulture);
            }
        }
        
        public static string CheckFailAccessibleEncyptionSettings {
            get {
                // Nothing is cached between reads, so two reads of this property repeat both calls
                // and can return different text if resourceCulture has changed in between.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315171624), resourceCulture);
            }
        }
        
        public static string CheckFailActualTextHasLanguage {
            get {
                // The left operand 589174110 is shared with CheckFailBibEntryTagInvalidSyntax, and
                // only the right operand tells the two keys apart. Editing either right operand
                // makes its property fetch a different message.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589096282), resourceCulture);
            }
        }
        
        public static string CheckFailAltTextHasLanguage {
            get {
                // The parentheses close before the ^, so the subtraction is done first and the XOR
                // acts on the difference. unchecked lets the constant difference wrap instead of
                // failing compilation if it ever left the int range.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2042899437), resourceCulture);
            }
        }
        
        public static string CheckFailAnnotationHasAltText {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082787838), resourceCulture);
            }
        }
        
        public static string CheckFailAnnotationsInAnnotTag {
            get {
                // This key is a three-way XOR. Because ^ is associative and commutative, the
                // operands can be regrouped, but all three literals must stay for the key to keep
                // its value.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707856899), resourceCulture);
            }
        }
        
        public static string CheckFailAnnotationsInAnnotTag2 {
            get {
                // Subtracting the negative literal -1828420039 is the same as adding 1828420039.
                // The unchecked sum is computed first, and the XOR is then applied to it.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(214922526 - -1828420039) ^ 2043158041), resourceCulture);
            }
        }
        
        public static string CheckFailAnnotTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498486508), resourceCulture);
            }
        }
        
        public static string CheckFailArtTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080226331), resourceCulture);
            }
        }
        
        public static string CheckFailBibEntryTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589096164), resourceCulture);
            }
        }
        
        public static string CheckFailBlockQuoteTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801235755), resourceCulture);
            }
        }
        
        public static string CheckFailCaptionHeadingStructureTypesNotMixed {
            get {
                // The same unchecked sum, unchecked(1029908452 + 410105151), also starts the key
                // for CheckFailLblTagInvalidSyntax, and only the right-hand literals differ
                // between the two.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440100201), resourceCulture);
            }
        }
        
        public static string CheckFailCaptionTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567744846), resourceCulture);
            }
        }
        
        public static string CheckFailCharactersUnicodeMappable {
            get {
                // unchecked(-(694742384)) negates a positive literal. Only int.MinValue overflows
                // on negation, so the result is just the negative literal, which is then XORed
                // with another negative value to give a non-negative key.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694820740), resourceCulture);
            }
        }
        
        public static string CheckFailCMapOnlyReferencesToPredefinedCMaps {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315178916), resourceCulture);
            }
        }
        
        public static string CheckFailCMapPredefinedOrEmbedded {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080227061), resourceCulture);
            }
        }
        
        public static string CheckFailCodeTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342749254), resourceCulture);
            }
        }
        
        public static string CheckFailContentIsTaggedOrArtifactedImage {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(754070996 ^ 753975744), resourceCulture);
            }
        }
        
        public static string CheckFailContentIsTaggedOrArtifactedPath {
            get {
                // In C#, >> binds tighter than ^, so 1111207527 is shifted right three places
                // before the XOR. Because the value is positive, zeros are shifted in from the
                // top.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138772902), resourceCulture);
            }
        }
        
        public static string CheckFailContentIsTaggedOrArtifactedText {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(754070996 ^ 753975658), resourceCulture);
            }
        }
        
        public static string CheckFailContentsEntryHasLanguage {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567325266), resourceCulture);
            }
        }
        
        public static string CheckFailDestinationOfOutlineMissing {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413622175), resourceCulture);
            }
        }
        
        public static string CheckFailDestinationsAreExplicitXYZ {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836252210), resourceCulture);
            }
        }
        
        public static string CheckFailDestinationsAreExplicitXYZOutline {
            get {
                // The same precedence applies here. 1049041947 >> 4 is evaluated first and then
                // XORed with 65700911, and both operands stay non-negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65700911), resourceCulture);
            }
        }
        
        public static string CheckFailDestinationsAreExplicitXYZTable {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343323929), resourceCulture);
            }
        }
        
        public static string CheckFailDisplayDocTitleIsTrue {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029718066), resourceCulture);
            }
        }
        
        public static string CheckFailDivTagInvalidSyntax {
            get {
                // unchecked(-(1169597824)) gives a negative value. XORed with the negative right
                // literal, the two sign bits cancel, so the integer handed to GetMessage is
                // non-negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169445798), resourceCulture);
            }
        }
        
        public static string CheckFailDocuementContainsNoReferenceXObjects {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69782244), resourceCulture);
            }
        }
        
        public static string CheckFailDocumentContainsPDFUAIdentification {
            get {
                // This is a plain two-literal XOR like most keys here. Only the integer reaches
                // GetMessage, so the property name has no part in choosing the message.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107489576), resourceCulture);
            }
        }
        
        public static string CheckFailDocumentContainsTitle {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638800898), resourceCulture);
            }
        }
        
        public static string CheckFailDocumentHasNoTrapNetAnnots {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076298164), resourceCulture);
            }
        }
        
        public static string CheckFailDocumentTagIsRoot {
            get {
                // All three operands take part in the XOR bit by bit on their two's-complement
                // form, so negative literals need no special handling and the sign of the result
                // depends only on how many operands are negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580444941), resourceCulture);
            }
        }
        
        public static string CheckFailExpansionTexHasLanguage {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520335244), resourceCulture);
            }
        }
        
        public static string CheckFailFigureHasBBox {
            get {
                // Shifting a negative int left with << is never overflow-checked. Bits moved past
                // bit 31 are dropped, and the low 32 bits are then XORed with -1366239434.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366239434), resourceCulture);
            }
        }
        
        public static string CheckFailFigureTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035058988), resourceCulture);
            }
        }
        
        public static string CheckFailFigureWithNoAltText {
            get {
                // >> 2 on the positive literal 1583053887 divides it by four and rounds down. That
                // quotient is the left operand of the XOR.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395585095), resourceCulture);
            }
        }
        
        public static string CheckFailFirstHeadingIsH1 {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(285057297 ^ 285169813), resourceCulture);
            }
        }
        
        public static string CheckFailFontsAreEmbedded {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767622721), resourceCulture);
            }
        }
        
        public static string CheckFailFontType0RegistryIsIdentical {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136441356), resourceCulture);
            }
        }
        
        public static string CheckFailFontType0RegistryIsOrdering {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(848741205 ^ 848574827), resourceCulture);
            }
        }
        
        public static string CheckFailFontType0SupplementIsNotLess {
            get {
                // 189981970 << 2 loses no bits, because the literal is below 2 to the 29th, so the
                // shift equals multiplying by four before the XOR.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759787202), resourceCulture);
            }
        }
        
        public static string CheckFailFontType2HasCIDToGIDMap {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854181448), resourceCulture);
            }
        }
        
        public static string CheckFailFormFieldHasRole {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775607634), resourceCulture);
            }
        }
        
        public static string CheckFailFormFieldHasTUKey {
            get {
                // 2035183658 is the left operand for three properties:
                // CheckFailFigureTagInvalidSyntax, this one and CheckFailFormTagInvalidSyntax.
                // Their right operands keep the keys apart.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035059576), resourceCulture);
            }
        }
        
        public static string CheckFailFormTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035059616), resourceCulture);
            }
        }
        
        public static string CheckFailFormulaTagInvalidSyntax {
            get {
                // 1344253222 << 5 drops the bits pushed beyond bit 31, so the shifted value is not
                // 32 times the literal. Writing the product in its place would change the key.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66543368), resourceCulture);
            }
        }
        
        public static string CheckFailFormulaWithNoAltText {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188925175), resourceCulture);
            }
        }
        
        public static string CheckFailFSDictsContainsFAndUF {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834630744), resourceCulture);
            }
        }
        
        public static string CheckFailH1TagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-774017078 ^ -773876928), resourceCulture);
            }
        }
        
        public static string CheckFailH2TagInvalidSyntax {
            get {
                // 1126090649 >> 1 halves the positive literal, rounding down. The XOR then uses
                // that halved value as its left operand.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 562929416), resourceCulture);
            }
        }
        
        public static string CheckFailH3TagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388364641), resourceCulture);
            }
        }
        
        public static string CheckFailH4TagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476670238), resourceCulture);
            }
        }
        
        public static string CheckFailH5TagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376007641), resourceCulture);
            }
        }
        
        public static string CheckFailH6TagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413620075), resourceCulture);
            }
        }
        
        public static string CheckFailHTagInvalidSyntax {
            get {
                // As in CheckCaptionWPTag, the double negation unchecked(-(-1440148036)) yields
                // the positive literal. Positive XOR positive keeps the key non-negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1439963042), resourceCulture);
            }
        }
        
        public static string CheckFailIndexTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365662095), resourceCulture);
            }
        }
        
        public static string CheckFailLblTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440097149), resourceCulture);
            }
        }
        
        public static string CheckFailLBodyTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082788122), resourceCulture);
            }
        }
        
        public static string CheckFailLIContainsExactlyOneBody {
            get {
                // For a negative int, >> is an arithmetic shift that copies the sign bit in, so
                // -939491779 >> 1 stays negative. XORed with the negative right literal, the
                // result is non-negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469581372), resourceCulture);
            }
        }
        
        public static string CheckFailLinkAnnotationsInLinkTag {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801232395), resourceCulture);
            }
        }
        
        public static string CheckFailLinkAnnotationsInLinkTag2 {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638799032), resourceCulture);
            }
        }
        
        public static string CheckFailLinksAreReachable {
            get {
                // Like every getter here, this forwards resourceCulture unchanged, so which
                // language comes back depends entirely on that field when the property is read.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688829882), resourceCulture);
            }
        }
        
        public static string CheckFailLinkTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343325881), resourceCulture);
            }
        }
        
        public static string CheckFailLITagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775630442), resourceCulture);
            }
        }
        
        public static string CheckFailLTagInvalidSyntax {
            get {
                // This three-way XOR mixes positive and negative literals. Since two operands are
                // negative, their sign bits cancel and the final key is non-negative.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028783845), resourceCulture);
            }
        }
        
        public static string CheckFailMarkedContentIsInLegalPosition {
            get {
                // Callers compile against the property name, while the message is chosen only by
                // the integer expression. Renaming this property leaves its text unchanged, but
                // altering any literal in the expression does change it.
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476615860), resourceCulture);
            }
        }
    }
}
