/*
 * Serves localized check caption strings as static read-only properties. Each getter asks
 * ResourceManager for the string stored under a key spelled exactly like the property's own name,
 * in resourceCulture. Nothing is cached here, so every read is a fresh lookup.
 * ResourceManager.GetString gives null when no culture in the fallback chain holds the key.
 */
namespace FENREZA.Matterhorn.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// The key literal must match the resource entry character for character, because
        /// ResourceManager compares keys case-sensitively unless its IgnoreCase is set.
        /// </summary>
        public static string CheckCaptionMarkedIsTrue {
            get {
                return ResourceManager.GetString("CheckCaptionMarkedIsTrue", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the loaded resources lack this key, GetString returns null here instead of throwing,
        /// so code that shows the caption has to allow for null.
        /// </summary>
        public static string CheckCaptionMetadataInCatalogExists {
            get {
                return ResourceManager.GetString("CheckCaptionMetadataInCatalogExists", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup starts at resourceCulture, then falls back through its parent cultures to the
        /// neutral resources before it gives up.
        /// </summary>
        public static string CheckCaptionNoArtifactInTaggedContent {
            get {
                return ResourceManager.GetString("CheckCaptionNoArtifactInTaggedContent", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, the calling thread's CurrentUICulture picks the language
        /// of the returned text.
        /// </summary>
        public static string CheckCaptionNoCircularMappings {
            get {
                return ResourceManager.GetString("CheckCaptionNoCircularMappings", resourceCulture);
            }
        }
        
        /// <summary>
        /// No value is kept between reads, so reading this inside a loop repeats the resource
        /// lookup each time.
        /// </summary>
        public static string CheckCaptionNoTaggedContentInArtifacts {
            get {
                return ResourceManager.GetString("CheckCaptionNoTaggedContentInArtifacts", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming only the property leaves the key unchanged. Changing the key needs the same
        /// change in the resource entries, or the getter returns null.
        /// </summary>
        public static string CheckCaptionNonStandardStructureTypeIsRemapped {
            get {
                return ResourceManager.GetString("CheckCaptionNonStandardStructureTypeIsRemapped", resourceCulture);
            }
        }
        
        /// <summary>
        /// Static, so it is readable without an instance. The result depends only on the key,
        /// resourceCulture and the loaded resources.
        /// </summary>
        public static string CheckCaptionNonSymbolicTTFontContainsEncoding {
            get {
                return ResourceManager.GetString("CheckCaptionNonSymbolicTTFontContainsEncoding", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the name exactly as it stands, AdobeGlyphNames included, and must stay
        /// identical to the resource entry.
        /// </summary>
        public static string CheckCaptionNonSymbolicTTFontContainsOnlyAdobeGlyphNames {
            get {
                return ResourceManager.GetString("CheckCaptionNonSymbolicTTFontContainsOnlyAdobeGlyphNames", resourceCulture);
            }
        }
        
        public static string CheckCaptionNoteContainsLbl {
            get {
                return ResourceManager.GetString("CheckCaptionNoteContainsLbl", resourceCulture);
            }
        }
        
        /// <summary>
        /// A different resourceCulture between two reads gives text in another language on the next
        /// read, because nothing is stored here.
        /// </summary>
        public static string CheckCaptionNoteHasReferringLinkOnPage {
            get {
                return ResourceManager.GetString("CheckCaptionNoteHasReferringLinkOnPage", resourceCulture);
            }
        }
        
        public static string CheckCaptionNoteTag {
            get {
                return ResourceManager.GetString("CheckCaptionNoteTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key and the resource entry must agree on the capital letters in ID; a lowercase
        /// entry would not be found.
        /// </summary>
        public static string CheckCaptionNoteTagHasID {
            get {
                return ResourceManager.GetString("CheckCaptionNoteTagHasID", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is separate from CheckCaptionNoteTagHasID, so each caption can be translated
        /// and changed on its own.
        /// </summary>
        public static string CheckCaptionNoteTagHasUniqueID {
            get {
                return ResourceManager.GetString("CheckCaptionNoteTagHasUniqueID", resourceCulture);
            }
        }
        
        public static string CheckCaptionNoteTagInsidePTagCheck {
            get {
                return ResourceManager.GetString("CheckCaptionNoteTagInsidePTagCheck", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every culture-specific resource set that lacks this key falls through to the neutral
        /// text, if the neutral resources have it.
        /// </summary>
        public static string CheckCaptionOCConfDictHasName {
            get {
                return ResourceManager.GetString("CheckCaptionOCConfDictHasName", resourceCulture);
            }
        }
        
        public static string CheckCaptionOCConfDictHasNoAS {
            get {
                return ResourceManager.GetString("CheckCaptionOCConfDictHasNoAS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the resource text unchanged; any formatting placeholders in it are left for the
        /// caller to fill.
        /// </summary>
        public static string CheckCaptionOutlineIsPresent {
            get {
                return ResourceManager.GetString("CheckCaptionOutlineIsPresent", resourceCulture);
            }
        }
        
        public static string CheckCaptionOutlineItemHasLanguage {
            get {
                return ResourceManager.GetString("CheckCaptionOutlineItemHasLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps PDF in capitals, as in the property name, and lookup matches it exactly.
        /// </summary>
        public static string CheckCaptionPDFParsable {
            get {
                return ResourceManager.GetString("CheckCaptionPDFParsable", resourceCulture);
            }
        }
        
        public static string CheckCaptionPTag {
            get {
                return ResourceManager.GetString("CheckCaptionPTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are looked up by exact string, so the trailing S in the name belongs to the key as
        /// well.
        /// </summary>
        public static string CheckCaptionPagesWithAnnotsHaveTabOrderS {
            get {
                return ResourceManager.GetString("CheckCaptionPagesWithAnnotsHaveTabOrderS", resourceCulture);
            }
        }
        
        public static string CheckCaptionPartTag {
            get {
                return ResourceManager.GetString("CheckCaptionPartTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps this exact spelling, Annotationa included, since a corrected entry name in
        /// the resources would no longer match.
        /// </summary>
        public static string CheckCaptionPrinterMarkAnnotationaNotTagged {
            get {
                return ResourceManager.GetString("CheckCaptionPrinterMarkAnnotationaNotTagged", resourceCulture);
            }
        }
        
        public static string CheckCaptionPrivateTag {
            get {
                return ResourceManager.GetString("CheckCaptionPrivateTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter has no side effects, so it can be read any number of times for the same
        /// caption.
        /// </summary>
        public static string CheckCaptionQuoteTag {
            get {
                return ResourceManager.GetString("CheckCaptionQuoteTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionRBTag {
            get {
                return ResourceManager.GetString("CheckCaptionRBTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RB, RP and RT captions sit under three distinct keys, each looked up on its own.
        /// </summary>
        public static string CheckCaptionRPTag {
            get {
                return ResourceManager.GetString("CheckCaptionRPTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionRTTag {
            get {
                return ResourceManager.GetString("CheckCaptionRTTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionReferenceTag {
            get {
                return ResourceManager.GetString("CheckCaptionReferenceTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Warichu key follows the same exact-match rule as every other key in this class.
        /// </summary>
        public static string CheckCaptionWarichuTag {
            get {
                return ResourceManager.GetString("CheckCaptionWarichuTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionRubyTag {
            get {
                return ResourceManager.GetString("CheckCaptionRubyTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each property reads a single string from the resources and never combines texts from
        /// several keys.
        /// </summary>
        public static string CheckCaptionSectTag {
            get {
                return ResourceManager.GetString("CheckCaptionSectTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionSpanTag {
            get {
                return ResourceManager.GetString("CheckCaptionSpanTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its wording with CheckCaptionNonStandardStructureTypeIsRemapped only if the
        /// resource texts say so; the two keys are separate.
        /// </summary>
        public static string CheckCaptionStandardStructureTypeIsNotRemapped {
            get {
                return ResourceManager.GetString("CheckCaptionStandardStructureTypeIsNotRemapped", resourceCulture);
            }
        }
        
        public static string CheckCaptionStructuralParentTree {
            get {
                return ResourceManager.GetString("CheckCaptionStructuralParentTree", resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result means the key is missing in every culture of the fallback chain, not that
        /// the caption is empty.
        /// </summary>
        public static string CheckCaptionStructureElementHasParentKey {
            get {
                return ResourceManager.GetString("CheckCaptionStructureElementHasParentKey", resourceCulture);
            }
        }
        
        public static string CheckCaptionStructureHasCorruptElements {
            get {
                return ResourceManager.GetString("CheckCaptionStructureHasCorruptElements", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is whatever the resource entry holds for the current culture,
        /// including an empty string if the entry is empty.
        /// </summary>
        public static string CheckCaptionSuspectsIsFalse {
            get {
                return ResourceManager.GetString("CheckCaptionSuspectsIsFalse", resourceCulture);
            }
        }
        
        public static string CheckCaptionSymbolicTTFontContainsNoEncoding {
            get {
                return ResourceManager.GetString("CheckCaptionSymbolicTTFontContainsNoEncoding", resourceCulture);
            }
        }
        
        public static string CheckCaptionTBodyTag {
            get {
                return ResourceManager.GetString("CheckCaptionTBodyTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The table-part captions (TBody, TD, TFoot, TH, THead, TR) each have their own key and
        /// are looked up separately.
        /// </summary>
        public static string CheckCaptionTDTag {
            get {
                return ResourceManager.GetString("CheckCaptionTDTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionTFootTag {
            get {
                return ResourceManager.GetString("CheckCaptionTFootTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionTHTag {
            get {
                return ResourceManager.GetString("CheckCaptionTHTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionTHeadTag {
            get {
                return ResourceManager.GetString("CheckCaptionTHeadTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key differs from CheckCaptionTOCITag by its suffix only, so the two must stay
        /// distinct in the resource entries.
        /// </summary>
        public static string CheckCaptionTOCIContainsLink {
            get {
                return ResourceManager.GetString("CheckCaptionTOCIContainsLink", resourceCulture);
            }
        }
        
        public static string CheckCaptionTOCITag {
            get {
                return ResourceManager.GetString("CheckCaptionTOCITag", resourceCulture);
            }
        }
        
        public static string CheckCaptionTOCTag {
            get {
                return ResourceManager.GetString("CheckCaptionTOCTag", resourceCulture);
            }
        }
        
        public static string CheckCaptionTRTag {
            get {
                return ResourceManager.GetString("CheckCaptionTRTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Spelled with the capitals of TUEntry as they stand, and the entry has to match that
        /// exactly.
        /// </summary>
        public static string CheckCaptionTUEntryHasLanguage {
            get {
                return ResourceManager.GetString("CheckCaptionTUEntryHasLanguage", resourceCulture);
            }
        }
        
        public static string CheckCaptionTableTag {
            get {
                return ResourceManager.GetString("CheckCaptionTableTag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the string afresh each time, so a resource set swapped in at run time shows on the
        /// next read.
        /// </summary>
        public static string CheckCaptionTablesAreRegular {
            get {
                return ResourceManager.GetString("CheckCaptionTablesAreRegular", resourceCulture);
            }
        }
        
        public static string CheckCaptionTaggedContentFoundOutsidePage {
            get {
                return ResourceManager.GetString("CheckCaptionTaggedContentFoundOutsidePage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other language captions, this is one plain string lookup with no fallback text
        /// of its own.
        /// </summary>
        public static string CheckCaptionTextContentHasLanguage {
            get {
                return ResourceManager.GetString("CheckCaptionTextContentHasLanguage", resourceCulture);
            }
        }
        
        public static string CheckCaptionTextTagContainsOnlyWhitespace {
            get {
                return ResourceManager.GetString("CheckCaptionTextTagContainsOnlyWhitespace", resourceCulture);
            }
        }
        
        /// <summary>
        /// With resourceCulture null, two threads with different UI cultures can get different text
        /// from this same property.
        /// </summary>
        public static string CheckCaptionTextTagHasAltText {
            get {
                return ResourceManager.GetString("CheckCaptionTextTagHasAltText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Null when no culture holds the key, like every other getter in this class; no default
        /// caption is supplied here.
        /// </summary>
        public static string CheckCaptionValidLanguage {
            get {
                return ResourceManager.GetString("CheckCaptionValidLanguage", resourceCulture);
            }
        }
    }
}
