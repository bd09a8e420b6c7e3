namespace FENREZA.Matterhorn.Properties
{
    using System.CodeDom.Compiler;
    using System.Resources;

    internal partial class Resources
    {
        public static string CheckFailMarkedIsTrue
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521531171), resourceCulture);
            }
        }

        public static string CheckFailMetadataInCatalogExists
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817299902), resourceCulture);
            }
        }

        public static string CheckFailMissingLinkTags
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694938678), resourceCulture);
            }
        }

        public static string CheckFailNoArtifactInTaggedContent
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338476428), resourceCulture);
            }
        }

        public static string CheckFailNoCircularMappings
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567262870), resourceCulture);
            }
        }

        public static string CheckFailNoHeadingsSkipped
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052395810), resourceCulture);
            }
        }

        public static string CheckFailNonStandardStructureTypeIsRemapped
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^
                   -2023032236), resourceCulture);
            }
        }

        public static string CheckFailNonSymbolicTTFontContainsEncoding
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029714954), resourceCulture);
            }
        }

        public static string CheckFailNonSymbolicTTFontContainsOnlyAdobeGlyphNames
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899167869), resourceCulture);
            }
        }

        public static string CheckFailNoTaggedContentInArtifacts
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707747287), resourceCulture);
            }
        }

        public static string CheckFailNotEnoughContrastForText
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688867750), resourceCulture);
            }
        }

        public static string CheckFailNoteTagHasID
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836355182), resourceCulture);
            }
        }

        public static string CheckFailNoteTagHasUniqueID
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65762791), resourceCulture);
            }
        }

        public static string CheckFailNoteTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950783103), resourceCulture);
            }
        }

        public static string CheckFailOCConfDictHasName
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69810540), resourceCulture);
            }
        }

        public static string CheckFailOCConfDictHasNoAS
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854238282), resourceCulture);
            }
        }

        public static string CheckFailOnlyOneHPerNode
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824233419), resourceCulture);
            }
        }

        public static string CheckFailOutlineCorrespondsWithHTags
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794306972), resourceCulture);
            }
        }

        public static string CheckFailOutlineIsNotPresentDespiteHeadings
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342623774), resourceCulture);
            }
        }

        public static string CheckFailOutlineIsPresentWithoutHeadings
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1794976424), resourceCulture);
            }
        }

        public static string CheckFailOutlineItemHasLanguage
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138703856), resourceCulture);
            }
        }

        public static string CheckFailPagesWithAnnotsHaveTabOrderS
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589108000), resourceCulture);
            }
        }

        public static string CheckFailPartTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625748563), resourceCulture);
            }
        }

        public static string CheckFailPDFParsable
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092623753), resourceCulture);
            }
        }

        public static string CheckFailPrinterMarkAnnotationaNotTagged
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627749039), resourceCulture);
            }
        }

        public static string CheckFailPrivateTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333751128), resourceCulture);
            }
        }

        public static string CheckFailPTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(285057297 ^ 285124319), resourceCulture);
            }
        }

        public static string CheckFailQuoteTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688865810), resourceCulture);
            }
        }

        public static string CheckFailRBTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1007151800), resourceCulture);
            }
        }

        public static string CheckFailReferenceTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333748306), resourceCulture);
            }
        }

        public static string CheckFailRPTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895960341), resourceCulture);
            }
        }

        public static string CheckFailRTTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035120424), resourceCulture);
            }
        }

        public static string CheckFailRubyTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1396435778 ^ 1396236926), resourceCulture);
            }
        }

        public static string CheckFailSectTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^
                   344168883), resourceCulture);
            }
        }

        public static string CheckFailSoftHyphens
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801279123), resourceCulture);
            }
        }

        public static string CheckFailSpanTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315147636), resourceCulture);
            }
        }

        public static string CheckFailStandardStructureTypeIsNotRemapped
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052393744), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeAnnotationHasNoStructPatent
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881575334), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeEntryMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476618454), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeEntryMissingMCID
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637576544), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeInvalidEntry
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1298947433), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeInvalidReference
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343361701), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreeMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028042560), resourceCulture);
            }
        }

        public static string CheckFailStructuralParentTreePageHasNoStructPatents
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455127666), resourceCulture);
            }
        }

        public static string CheckFailStructureElementHasParentKey
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 19081511), resourceCulture);
            }
        }

        public static string CheckFailStructureElementHasParentKey2
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029711864), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsInvalidMCRType
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521529959), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsInvalidOBJRType
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562465385), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsInvalidStructureElementType
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029712086), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsMCIDMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801277483), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsMCRTypeMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881574076), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsObjMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12622550), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsStructureTypeMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299745940), resourceCulture);
            }
        }

        public static string CheckFailStructureHasCorruptElementsTypeOfOBJRMissing
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1794981854), resourceCulture);
            }
        }

        public static string CheckFailSubTOCPositioning
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899163531), resourceCulture);
            }
        }

        public static string CheckFailSuspectsIsFalse
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473376172), resourceCulture);
            }
        }

        public static string CheckFailSymbolicTTFontContainsNoEncoding
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899163647), resourceCulture);
            }
        }

        public static string CheckFailTableTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469553456), resourceCulture);
            }
        }

        public static string CheckFailTaggedArtifactedTextRatio
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365751199), resourceCulture);
            }
        }

        public static string CheckFailTBodyTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3441091), resourceCulture);
            }
        }

        public static string CheckFailTDTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076188978), resourceCulture);
            }
        }

        public static string CheckFailTextContentHasLanguage
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169536944), resourceCulture);
            }
        }

        public static string CheckFailTFootTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123532370), resourceCulture);
            }
        }

        public static string CheckFailTHeadTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188848041), resourceCulture);
            }
        }

        public static string CheckFailTHTagInvalidSyntax
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622759048), resourceCulture);
            }
        }

        public static string CheckFailTOCILinkedMultiple
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65757709), resourceCulture);
            }
        }

        public static string CheckFailTOCINotLinked
        {
            get
            {
                return ResourceManager.GetString(ResourceKeys.StringLookup.GetMessage(unchecked(459544281 - -136496777) ^
                   595970404), resourceCulture);
            }
        }
    }
}
