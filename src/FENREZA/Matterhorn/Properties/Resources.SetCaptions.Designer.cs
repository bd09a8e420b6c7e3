namespace FENREZA.Matterhorn.Properties
{
	internal partial class Resources
	{
		public static string CheckFailTOCITagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817304734), resourceCulture);
			}
		}
		
		public static string CheckFailTOCIWithLinkedDescendants
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308616127), resourceCulture);
			}
		}
		
		public static string CheckFailTOCTagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469554270), resourceCulture);
			}
		}
		
		public static string CheckFailTRTagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1007065359), resourceCulture);
			}
		}
		
		public static string CheckFailTUEntryHasLanguage
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476610840), resourceCulture);
			}
		}
		
		public static string CheckFailValidLanguagePrimaryTagOther
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622757494), resourceCulture);
			}
		}
		
		public static string CheckFailValidLanguagePrimaryTagX
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333755752), resourceCulture);
			}
		}
		
		public static string CheckFailValidLanguageSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1464746784 << 6 ^ 745287168), resourceCulture);
			}
		}
		
		public static string CheckFailWarichuTagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817305236), resourceCulture);
			}
		}
		
		public static string CheckFailWidgetAnnotationsInFormTag
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365750033), resourceCulture);
			}
		}
		
		public static string CheckFailWidgetAnnotationsInFormTag2
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333754904), resourceCulture);
			}
		}
		
		public static string CheckFailWModeInDictAndStreamIdentical
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3441795), resourceCulture);
			}
		}
		
		public static string CheckFailWPTagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72749904), resourceCulture);
			}
		}
		
		public static string CheckFailWTTagInvalidSyntax
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082908704), resourceCulture);
			}
		}
		
		public static string CheckFailXFAIsNotDynamic
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625752901), resourceCulture);
			}
		}
		
		public static string CheckRunnerExceptionCyclicOutlineItems
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637580824), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionA4WelrenixQualityAssurance
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674331440), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionA4QualityAssurance
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976821759), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionAccessForAll
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759633841), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionFirstHeadingIsH1
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366214966), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionHeadingStructureTypesNotMixed
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876800151), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionISO32000
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082912328), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionNoHeadingsSkipped
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431285220), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionOnlyOneHPerNode
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589107040), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDF
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688869482), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUA
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707752985), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAAlternativeText
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69805856), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAAnnotations
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550570212), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUABasicRequirements
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520244296), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAContent
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555743374), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUADocumentSettings
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367316895), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUADocumentTag
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935149385), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAEmbeddedFiles
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107499048), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAFigure
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052399496), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAFont
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17321903), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAHeading
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1794978406), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAMetadata
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1188957657 ^ 1188892857), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUANaturalLanguageCheckSet
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227277697), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUANotes
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550571534), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAOptionalContent
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796625401), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUARoleMap
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043004383), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUASettingsAndMetadata
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1298942077), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAStructure
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688870678), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUAStructureElements
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899165127), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUATable
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188851061), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionPDFUATagging
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951235182), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionRoot
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041985046), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308621283), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2Adaptable
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469557430), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2AudioControl
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871403346), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2AudioDescriptionOrMediaAlternativePrerecorded
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431278792), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2AudioDescriptionPrerecorded
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023040704), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2AudioOnlyAndVideoOnly
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367326663), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2BypassBlocks
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634562240), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2CaptionsLive
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976824077), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2CaptionsPrerecorded
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589532207), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2CharacterKeyShortcuts
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169524626), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2Compatible
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376119791), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ConsistentIdentification
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025455158), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ConsistentNavigation
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27431677), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ContentOnHoverOrFocus
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080139601), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ContrastMinimum
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834579608), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2Distinguishable
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27432393), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2EnoughTime
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950791425), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ErrorIdentification
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69802156), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ErrorPreventionLegalFinancialData
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114694926), resourceCulture);
			}
		}
		
		public static string CheckSetCaptionWCAG2ErrorSuggestion
		{
			get
			{
				return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028774053), resourceCulture);
			}
		}
	}
}
