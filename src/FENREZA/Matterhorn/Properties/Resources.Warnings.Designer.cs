namespace FENREZA.Matterhorn.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        public static string CheckWarnFigureTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33306314), resourceCulture);
            }
        }
        
        public static string CheckWarnFormInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028031246), resourceCulture);
            }
        }
        
        public static string CheckWarnFormTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634560516), resourceCulture);
            }
        }
        
        public static string CheckWarnFormulaInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112651155), resourceCulture);
            }
        }
        
        public static string CheckWarnFormulaTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440212031), resourceCulture);
            }
        }
        
        public static string CheckWarnH1InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585923815), resourceCulture);
            }
        }
        
        public static string CheckWarnH1TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694932708), resourceCulture);
            }
        }
        
        public static string CheckWarnH2InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952400595), resourceCulture);
            }
        }
        
        public static string CheckWarnH2TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136326670), resourceCulture);
            }
        }
        
        public static string CheckWarnH3InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080143227), resourceCulture);
            }
        }
        
        public static string CheckWarnH3TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65751961), resourceCulture);
            }
        }
        
        public static string CheckWarnH4InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342125471), resourceCulture);
            }
        }
        
        public static string CheckWarnH4TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30611114), resourceCulture);
            }
        }
        
        public static string CheckWarnH5InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371950920), resourceCulture);
            }
        }
        
        public static string CheckWarnH5TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440212487), resourceCulture);
            }
        }
        
        public static string CheckWarnH6InappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951226106), resourceCulture);
            }
        }
        
        public static string CheckWarnH6TagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315160346), resourceCulture);
            }
        }
        
        public static string CheckWarnHInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498534626), resourceCulture);
            }
        }
        
        public static string CheckWarnHTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627739767), resourceCulture);
            }
        }
        
        public static string CheckWarnIndexInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395698967), resourceCulture);
            }
        }
        
        public static string CheckWarnIndexTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440211323), resourceCulture);
            }
        }
        
        public static string CheckWarningAltTextsAreNotGenerated {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388249877), resourceCulture);
            }
        }
        
        public static string CheckWarningCaptionedListOrTableHasCaptionAsFirstChild {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(848741205 ^ 848691073), resourceCulture);
            }
        }
        
        public static string CheckWarningCompleteTables {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343375387), resourceCulture);
            }
        }
        
        public static string CheckWarningDocumentTitleIsFilenameOrPath {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 344174005), resourceCulture);
            }
        }
        
        public static string CheckWarningNoteHasReferringLinkOnPage {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1007071269), resourceCulture);
            }
        }
        
        public static string CheckWarnLanguageNotSupported {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -590894420), resourceCulture);
            }
        }
        
        public static string CheckWarnLblTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200838546), resourceCulture);
            }
        }
        
        public static string CheckWarnLInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796633435), resourceCulture);
            }
        }
        
        public static string CheckWarnLinkInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521518349), resourceCulture);
            }
        }
        
        public static string CheckWarnLinksAreReachable {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123525192), resourceCulture);
            }
        }
        
        public static string CheckWarnLinkTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420108932), resourceCulture);
            }
        }
        
        public static string CheckWarnLTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123525168), resourceCulture);
            }
        }
        
        public static string CheckWarnMarkedContentIsInLegalPosition {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(379899479 ^ 380105153), resourceCulture);
            }
        }
        
        public static string CheckWarnMarkedContentStartsWithCapitalLetter {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794301234), resourceCulture);
            }
        }
        
        public static string CheckWarnMissingSpaces {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084288574), resourceCulture);
            }
        }
        
        public static string CheckWarnNoteContainsLbl {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935168781), resourceCulture);
            }
        }
        
        public static string CheckWarnNoteInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834586808), resourceCulture);
            }
        }
        
        public static string CheckWarnNoteTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342639484), resourceCulture);
            }
        }
        
        public static string CheckWarnNoteTagInsidePTag {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27455493), resourceCulture);
            }
        }
        
        public static string CheckWarnPartInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976831493), resourceCulture);
            }
        }
        
        public static string CheckWarnPartTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871427662), resourceCulture);
            }
        }
        
        public static string CheckWarnPInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138687602), resourceCulture);
            }
        }
        
        public static string CheckWarnPTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1401103887), resourceCulture);
            }
        }
        
        public static string CheckWarnQuoteInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308628971), resourceCulture);
            }
        }
        
        public static string CheckWarnQuoteTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076209604), resourceCulture);
            }
        }
        
        public static string CheckWarnReferenceInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641626908), resourceCulture);
            }
        }
        
        public static string CheckWarnReferenceTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114719848), resourceCulture);
            }
        }
        
        public static string CheckWarnRubyInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1939059272), resourceCulture);
            }
        }
        
        public static string CheckWarnRubyTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1007079077), resourceCulture);
            }
        }
        
        public static string CheckWarnSectInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367302651), resourceCulture);
            }
        }
        
        public static string CheckWarnSectTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112657547), resourceCulture);
            }
        }
        
        public static string CheckWarnSoftHyphens {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440065972), resourceCulture);
            }
        }
        
        public static string CheckWarnSpanInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1401103333), resourceCulture);
            }
        }
        
        public static string CheckWarnSpanTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634539250), resourceCulture);
            }
        }
        
        public static string CheckWarnSpecifiedLanguageNotSupported {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817316898), resourceCulture);
            }
        }
        
        public static string CheckWarnTableInappropriateUse {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082897242), resourceCulture);
            }
        }
        
        public static string CheckWarnTablesAreRegular {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493762405), resourceCulture);
            }
        }
        
        public static string CheckWarnTableTagAsRoot {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(379899479 ^ 380078855), resourceCulture);
            }
        }
        
        public static string CheckWarnTaggedContentFoundOutsidePage {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028024038), resourceCulture);
            }
        }
        
        public static string CheckWarnTBodyTagInvalidSyntax {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092640593), resourceCulture);
            }
        }
        
        public static string CheckWarnTextTagContainsOnlyWhitespace {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899183253), resourceCulture);
            }
        }
        
        public static string CheckWarnTextTagContainsOnlyWhitespaceApproximation {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688852086), resourceCulture);
            }
        }
        
        public static string CheckWarnTextTagHasAltText {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-774017078 ^ -773969658), resourceCulture);
            }
        }
        
        public static string CheckWarnTOCILinkHasNoCorrespondingHeading {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342103583), resourceCulture);
            }
        }
        
        public static string CheckWarnTOCILinkHasNoCorrespondingNameTableEntry {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371980530), resourceCulture);
            }
        }
        
        public static string CheckWarnTOCILinkIsNamed {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092640065), resourceCulture);
            }
        }
        
        public static string CheckWarnTOCILinkPointsToIncorrectDestination {
            get {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1298927931), resourceCulture);
            }
        }
    }
}
