namespace EncryptionChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;
    using Security = feQFtAo2ZeaKRWh9iVy2;


    internal class EncryptionSettingsCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365765395); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAccessibleEncyptionSettings; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 5; }
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnDocumentStart()
        {
#region Method

            Security.DecryptionContext accessibleEncryptionSettings = UtilFunctions.GetDecryptionContext(CurrentDocument);

            if (accessibleEncryptionSettings == null)
            {
                return;
            }

            if (accessibleEncryptionSettings.AllowsAccessibility())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(Resources.CheckFailAccessibleEncyptionSettings, -1, null, null);
            }

#endregion
        }
        #endregion
    }
}
namespace ActualTextChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class ActualTextLanguageCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498459498); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionActualTextHasLanguage; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region Constructor
        public ActualTextLanguageCheck()
        {
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.ArtifactAndLanguage);
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnStructureElementStart(ElementTypes.StructureElement structureElement)
        {
#region Method

            if (structureElement.ActualText == null || InsideManager.GetElementState().IsArtifact())
            {
                base.OnStructureElementStart(structureElement);
                return;
            }

            base.OnStructureElementStart(structureElement);

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.GetElementState().HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(structureElement, Resources.CheckFailActualTextHasLanguage);
            }

#endregion
        }

        public override void OnMarkedContentStart(ObjectModels.IContentNode markedContent)
        {
#region Method

            if (markedContent.GetAttributeSet().ActualText == null || InsideManager.MarkedContent.IsArtifact())
            {
                base.OnMarkedContentStart(markedContent);
                return;
            }

            base.OnMarkedContentStart(markedContent);

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(markedContent, Resources.CheckFailActualTextHasLanguage);
            }

#endregion
        }
        #endregion
    }
}
namespace AltTextChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AltTextLanguageCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366203126); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAltTextHasLanguage; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region Constructor
        public AltTextLanguageCheck()
        {
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.ArtifactAndLanguage);
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnStructureElementStart(ElementTypes.StructureElement structureElement)
        {
#region Method

            if (structureElement.GetAlt() == null || InsideManager.GetElementState().IsArtifact())
            {
                base.OnStructureElementStart(structureElement);
                return;
            }

            base.OnStructureElementStart(structureElement);

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.GetElementState().HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(structureElement, Resources.CheckFailAltTextHasLanguage);
            }

#endregion
        }

        public override void OnMarkedContentStart(ObjectModels.IContentNode markedContent)
        {
#region Method

            if (markedContent.GetAttributeSet().Alt == null || InsideManager.MarkedContent.IsArtifact())
            {
                base.OnMarkedContentStart(markedContent);
                return;
            }

            base.OnMarkedContentStart(markedContent);

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(markedContent, Resources.CheckFailAltTextHasLanguage);
            }

#endregion
        }
        #endregion
    }
}
namespace GNwL7540pve4mmPU3u16 {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AnnotationAltTextCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1611947278); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotationHasAltText; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region PdfTextParser Event-Handler

        public override void OnAnnotation(Annotations.AnnotationDictionary annotation)
        {
#region Method

            bool toBeIgnored = (annotation.IsHidden() || !UtilFunctions.IsInside(annotation.GetRect(), CurrentPage.CropBox) || annotation.Contents != null || (annotation.Type == AnnotationKinds.AnnotationType.Popup || annotation.Type == AnnotationKinds.AnnotationType.Widget || annotation.Type == AnnotationKinds.AnnotationType.Screen || annotation.Type == AnnotationKinds.AnnotationType.PrinterMark));

            if (toBeIgnored)
            {
                return;
            }

            ElementTypes.StructureElement structureElement = UtilFunctions.GetStructureElement(annotation, CurrentDocument);

            try
            {
                if (structureElement != null && (UtilFunctions.HasAlt(structureElement) || UtilFunctions.HasActualText(structureElement)))
                {
                    OnRuleApplies();
                } else
                {
                    OnRuleViolated(annotation, Resources.CheckFailAnnotationHasAltText);
                }
            } finally
            {
                if (structureElement != null)
                {
                    SelfHolder58.Invoke(structureElement, SelfHolder58.Instance09);
                }
            }

#endregion
        }
        #endregion
    }
}
namespace AnnotationTypeChecks {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal abstract class AnnotationTypeCheckBase : Checks.PdfCheckBase
    {
        #region Constructor
        protected AnnotationTypeCheckBase(string reasonMissing, string reasonWrong, App.Roles.RoleName structureMatches, params AnnotationKinds.AnnotationType[] validAnnotationTypes)
        {
            missingReason = reasonMissing;
            wrongReason = reasonWrong;
            expectedRole = structureMatches;
            validTypes = validAnnotationTypes;
        }
        #endregion


        internal static AnnotationKinds.AnnotationType[] ExcludeAnnotationTypes(params AnnotationKinds.AnnotationType[] exceptedPdfAnnotationTypes)
        {
#region Method

            Array values = Enum.GetValues(typeof(AnnotationKinds.AnnotationType));

            List<AnnotationKinds.AnnotationType> exceptedTypes = exceptedPdfAnnotationTypes.ToList();

            return values.Cast<AnnotationKinds.AnnotationType>().Where(value => !exceptedTypes.Contains(value)).ToArray();

#endregion
        }

        private readonly string missingReason;
        private readonly string wrongReason;
        private readonly App.Roles.RoleName expectedRole;
        private readonly AnnotationKinds.AnnotationType[] validTypes;

        #region PdfTextParser Event-Handler
        public sealed override void OnAnnotation(Annotations.AnnotationDictionary annotation)
        {
#region Method

            if (annotation.IsHidden() || !UtilFunctions.IsInside(annotation.GetRect(), CurrentPage.CropBox) || !validTypes.Contains(annotation.Type))
            {
                return;
            }

            ElementTypes.StructureElement structureElement = UtilFunctions.GetStructureElement(annotation, CurrentDocument);

            try
            {
                if (structureElement == null)
                {
                    OnRuleViolated(annotation, missingReason);
                    return;
                }

                string structureElementType = TagUtilsWrapper.GetStandardType(structureElement, PdfRoleMap);

                if (!TagUtilsWrapper.IsInStructureTree(structureElement))
                {
                    OnRuleViolated(annotation, missingReason);
                    return;
                }

                if (expectedRole.Matches(structureElementType))
                {
                    OnRuleApplies();
                } else
                {
                    OnRuleViolated(annotation, wrongReason);
                }

            } finally
            {
                if (structureElement != null)
                {
                    SelfHolder58.Invoke(structureElement, SelfHolder58.Instance09);
                }
            }
#endregion
        }
        #endregion
    }
}
namespace AnnotsTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether annotations use an "Annot" tag.
    /// </summary>
    internal class AnnotsTagCheck : AnnotationTypeChecks.AnnotationTypeCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1390134038); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotationsInAnnotTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
namespace AnnotTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AnnotTagCheck : Checks.Structure.ContainerRoles.SimpleCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567644298); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
namespace ArtTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class ArtTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107513308); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionArtTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
namespace BibEntryTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class BibEntryTagCheck : Checks.Structure.ContainerRoles.SimpleCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410301899); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionBibEntryTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
namespace BlockQuoteTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether an BlockQuote tag is used.
    /// </summary>
    internal class BlockQuoteTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420097554); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionBlockQuoteTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
namespace CaptionTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class CaptionTagCheck : Checks.Tagging.TagRoleVisitor
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1794991240); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionCaptionTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region PdfTextParser Event-Handler
        protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
        {
#region Method

            ElementTypes.StructureElement parentStructureElement = TagUtilsWrapper.GetParent(structureElement, PdfRoleMap);

            if (parentStructureElement == null)
            {
                OnRuleApplies(structureElement, Resources.CheckWarnCaptionTagAsRoot);
                return;
            }

            string parentStructureElementType = TagUtilsWrapper.GetStandardType(parentStructureElement, PdfRoleMap);

            if (parentStructureElementType == null)
            {
                return;
            }

            if (TagUtilsWrapper.IsCaptionContainer(parentStructureElementType))
            {
                CheckCaptionPosition(parentStructureElementType, parentStructureElement, structureElement);
                return;
            }

            if (TagUtilsWrapper.IsInlineType(parentStructureElementType))
            {
                OnRuleApplies(structureElement, Resources.CheckWarnCaptionInappropriateUse);
                return;
            }

            if (TagUtilsWrapper.IsGroupingType(parentStructureElementType))
            {
                Layout.PlacementMode? placement = UtilFunctions.GetPlacement(parentStructureElement);

                if (placement == Layout.PlacementMode.Inline)
                {
                    return;
                }

                OnRuleApplies(structureElement, Resources.CheckWarnCaptionInappropriateUse);
            } else
            {
                OnRuleApplies();
            }

#endregion
        }
        #endregion

        #region Method
        private void CheckCaptionPosition(string parentStructureElementType, ElementTypes.StructureElement parentStructureElement, ElementTypes.StructureElement structureElement)
        {
            if (App.Roles.RoleName.Role25.Matches(parentStructureElementType))
            {
                ElementTypes.StructureElement tablePreviousTableRow = TagUtilsWrapper.GetFirstChild(parentStructureElement, PdfRoleMap);
                ElementTypes.StructureElement tableNextTableRow = TagUtilsWrapper.GetLastChild(parentStructureElement, PdfRoleMap);

                bool isPreviousTableRowValid = tablePreviousTableRow != null && App.Roles.RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(tablePreviousTableRow, PdfRoleMap));
                bool isNextTableRowValid = tableNextTableRow != null && App.Roles.RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(tableNextTableRow, PdfRoleMap));

                if (isPreviousTableRowValid ^ isNextTableRowValid && (ReferenceEquals(tablePreviousTableRow, structureElement) || ReferenceEquals(tableNextTableRow, structureElement)))
                {
                    OnRuleApplies();
                    return;
                }
            } else if (App.Roles.RoleName.Role21.Matches(parentStructureElementType) || App.Roles.RoleName.List.Matches(parentStructureElementType))
            {
                if (ReferenceEquals(TagUtilsWrapper.GetFirstChild(parentStructureElement, PdfRoleMap), structureElement))
                {
                    OnRuleApplies();
                    return;
                }
            }

            OnRuleViolated(structureElement, Resources.CheckFailCaptionTagInvalidSyntax);
        }
        #endregion
    }
}
namespace UnicodeMappableChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class UnicodeMappableCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(285057297 ^ 285141745); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionCharactersUnicodeMappable; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 3; }
        }
        #endregion

        #region Constructor
        public UnicodeMappableCheck()
        {
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.Artifact);
        }
        #endregion
        #region PdfTextParser Event-Handler
        public override void OnText(TextElements.ColoredElement text)
        {
#region Method

            if (InsideManager.MarkedContent.IsArtifact())
            {
                return;
            }

            string sUnicodeValue;

            if (text.GetGraphicsState().Font.TryGetUnicode(text.Text.GetBytes(), out sUnicodeValue))
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(text, Resources.CheckFailCharactersUnicodeMappable);
            }

#endregion
        }
        #endregion
    }
}
