using System;
using DecodeErrors;

namespace ParserListeners
{
	/// <summary>
	/// A check as CheckRunner drives it: the document, page and role map it works on, and one
	/// callback for each part of the document as the runner walks it. A check whose Id another
	/// check already has is not called; it reads the results of that check, its ShadowCheck.
	/// </summary>
	internal interface IDocumentParserListener : NodeTraversal.ICheck
	{
		IDocumentParserListener ShadowCheck { get; set; }

		Documents.IDocument CurrentDocument { get; set; }

		PageNodes.IPageNode CurrentPage { get; set; }

		RoleMapping.RoleEntry PdfRoleMap { get; set; }

		void OnStart();

		void OnEnd();

		void OnCompleted();

		void OnCanceled();

		void Terminate(Exception exception);

		void OnTerminated(Exception exception);

		void OnParsingFailed(DecodeException exception);

		void OnDocumentParsed();

		void OnDocumentStart();

		void OnDocumentEnd();

		void OnMetadataStart(XmpMetadata.DocumentMetadata metadata);

		void OnMetadataEnd(XmpMetadata.DocumentMetadata metadata);

		void OnViewerPreferences(ViewerPreferenceDictionaries.ViewerPreferencesDictionary viewerPreferences);

		void OnMarkInfo(MarkInfos.MarkInfoFactory markInfo);

		void OnPageStart();

		void OnPageEnd();

		void OnText(TextElements.ColoredElement text);

		void OnImage(ImageElements.ImageElement image);

		void OnPath(PathElements.PathElement path);

		void OnShading(ShadingElements.ShadingElement shading);

		void OnPostScript(PostScriptElements.PostScriptElement postScript);

		void OnFormXObjectStart(FormElements.WatermarkPainter form);

		void OnFormXObjectEnd(FormElements.WatermarkPainter form);

		void OnMarkedContentStart(PageItems.PageItem markedContent);

		void OnMarkedContentEnd(PageItems.PageItem markedContent);

		void OnAnnotation(AnnotationDictionaries.AnnotationDictionary annotation);

		void OnStructureStart(StructureTrees.IStructureTree structTreeRoot);

		void OnStructureEnd(StructureTrees.IStructureTree structTreeRoot);

		void OnRoleMapStart();

		void OnRoleMapping(string role, string mappedRole);

		void OnRoleMapEnd();

		void OnStructureElementStart(ElementTypes.StructureElement element);

		void OnStructureElementEnd(ElementTypes.StructureElement element);

		void OnOutlinesStart(MenuDefinitions.MenuDefinition outlines);

		void OnOutlinesEnd(MenuDefinitions.MenuDefinition outlines);

		void OnOutlineStart(MenuItems.MenuItem outline);

		void OnOutlineEnd(MenuItems.MenuItem outline);

		void OnAcroFormStart(AcroForms.AcroFormDictionary acroForm);

		void OnAcroFormEnd(AcroForms.AcroFormDictionary acroForm);

		void OnField(FormFields.FormField field);
	}
}
