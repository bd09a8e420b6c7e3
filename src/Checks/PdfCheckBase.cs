/*
 * Records one check's results as the document parser's callbacks arrive. Pass, Warn and Fail raise
 * a counter; Warn and Fail also add an issue, and the object overloads take its page and region
 * from GetPageIndex and GetRegion. Terminate keeps the exception and adds an Undetermined issue,
 * and each recording then calls OnUpdated. The result getters read from the shadow check while one
 * is set. The tracker is cleared in OnStart and entered and left by the marked-content and
 * structure-element callbacks, so overrides of those must call base to keep its nesting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Checks.Core;
using Checks.Reporting;
using CheckTraversal;
using DecodeErrors;
using ErrorKinds;
using ErrorReporting;
using ParserListeners;
using CheckSeverity = ErrorLevels.CheckSeverity;

namespace Checks
{
	/// <summary>
	/// One check as CheckRunner drives it. Every callback does nothing until a check overrides it;
	/// the base keeps the passes, the issues (with their page and rectangle) and the terminations
	/// the check records. A check shadowed by another of the same Id receives no callbacks and
	/// reports what that check found.
	/// </summary>
	internal abstract partial class PdfCheckBase : CheckSet, IDocumentParserListener, ICheckResults
	{
		/// <summary>
		/// Every Warn, Fail and Terminate entry, in the order recorded. While a shadow is set,
		/// recordings still land here, but Issues hides them.
		/// </summary>
		private readonly List<IErrorInfo> issues = new List<IErrorInfo>();
		/// <summary>
		/// Terminate also adds an Undetermined issue, so each termination shows both here and in
		/// the issues.
		/// </summary>
		private readonly List<Exception> terminations = new List<Exception>();
		/// <summary>
		/// All the alias methods end in Pass, Warn or Fail, so they only move these three counters.
		/// For example, three OnFail calls and one AddSuccess give failed 3 and passed 1.
		/// </summary>
		private int passed;
		private int warned;
		private int failed;
		/// <summary>
		/// While this is non-null, every result getter reads from it instead of this check's own
		/// fields.
		/// </summary>
		private IDocumentParserListener shadowCheck;

		/// <summary>
		/// The fallback applies only when there is no shadow; a shadow with 0 passes reports 0, not
		/// this check's count.
		/// </summary>
		public override int PassedCount => shadowCheck?.PassedCount ?? passed;

		public override int WarnedCount => shadowCheck?.WarnedCount ?? warned;

		public override int FailedCount => shadowCheck?.FailedCount ?? failed;

		public override IEnumerable<Exception> Terminations => shadowCheck?.Terminations ?? terminations;

		/// <summary>
		/// The cast is needed because the listener interface exposes counts and terminations but no
		/// issues. If the shadow is not an ICheckResults, the cast yields null and this check's own
		/// issues are returned.
		/// </summary>
		public IEnumerable<IErrorInfo> Issues => (shadowCheck as ICheckResults)?.Issues ?? issues;

		public virtual uint UAWeight => 1;

		public Documents.IDocument CurrentDocument { get; set; }

		public PageNodes.IPageNode CurrentPage { get; set; }

		public RoleMapping.RoleEntry PdfRoleMap { get; set; }

		/// <summary>
		/// What the content and the element being visited lie inside.
		/// </summary>
		protected InsideTracker InsideManager { get; } = new InsideTracker();

		/// <summary>
		/// Setting the shadow makes this check report the shadow's results and pass on its updates.
		/// </summary>
		public IDocumentParserListener ShadowCheck
		{
			get { return shadowCheck; }
			set
			{
				// Unsubscribing the old shadow first stops a replaced shadow from still calling
				// OnUpdated. Assigning the same shadow again unsubscribes it and resubscribes it,
				// so the handler stays attached once.
				if (shadowCheck != null)
					shadowCheck.Updated -= OnUpdated;
				shadowCheck = value;
				if (shadowCheck != null)
					shadowCheck.Updated += OnUpdated;
				// Runs even when the shadow is cleared, because the reported results switch
				// between the shadow's and this check's own.
				OnUpdated();
			}
		}

		protected void Pass()
		{
			passed++;
			OnUpdated();
		}

		/// <summary>
		/// The page and region are stored exactly as given; callers pass -1 and null when there is
		/// none.
		/// </summary>
		protected void Warn(string message, int page, Rectangle2 region, object obj)
		{
			issues.Add(new CheckIssue(CheckSeverity.Warn, message, page, region, obj));
			warned++;
			OnUpdated();
		}

		protected void Fail(string message, int page, Rectangle2 region, object obj)
		{
			issues.Add(new CheckIssue(CheckSeverity.Fault, message, page, region, obj));
			failed++;
			OnUpdated();
		}

		/// <summary>
		/// A null obj gives the current page's index (or -1 with no page) and a null region,
		/// because neither helper matches null.
		/// </summary>
		protected void Warn(object obj, string message) => Warn(message, GetPageIndex(obj), GetRegion(obj), obj);

		protected void Fail(object obj, string message) => Fail(message, GetPageIndex(obj), GetRegion(obj), obj);

		/// <summary>
		/// The page of an issue about a content element or annotation is the current page; a
		/// structure element names its own page. -1 means no page.
		/// </summary>
		private int GetPageIndex(object obj)
		{
			if (obj is ElementTypes.StructureElement element)
				return TagUtilsWrapper.GetPageIndex(element);
			return CurrentPage?.Index ?? -1;
		}

		/// <summary>
		/// An object of any other type, including null, gives no region, so its issue carries only
		/// a page.
		/// </summary>
		private Rectangle2 GetRegion(object obj)
		{
			switch (obj)
			{
				case ElementChildren.ElementChild content:
					return content.GetBounds();
				case ElementTypes.StructureElement element:
					return TagUtilsWrapper.GetBoundingBox(element);
				case AnnotationDictionaries.AnnotationDictionary annotation:
					// The null test keeps a Rectangle2 from being built when the annotation has no
					// Rect.
					return annotation.GetRect() == null ? null : new Rectangle2(annotation.GetRect());
				default:
					return null;
			}
		}

		/// <summary>
		/// Unlike Warn and Fail, this changes no counter. A check that terminates before recording
		/// anything reports 0 passes and 0 failures but one Undetermined issue.
		/// </summary>
		public virtual void Terminate(Exception exception)
		{
			terminations.Add(exception);
			issues.Add(new CheckIssue(CheckSeverity.Undetermined, exception.Message, exception));
			OnUpdated();
		}

		// Other spellings the checks use for the same recordings.
		protected void OnPass() => Pass();
		protected void Success() => Pass();
		protected void SetOk() => Pass();
		protected void MarkIteration() => Pass();
		protected void IssueCompleted() => Pass();
		/// <summary>
		/// The message, page, region and object are ignored; only the pass count rises.
		/// </summary>
		protected void IssueCompleted(string message, int page, Rectangle2 region, object obj) => Pass();
		protected void OnRuleApplies() => Pass();
		protected void ReportPassed() => Pass();
		protected void AddSuccess() => Pass();
		protected void _LHasGotValidTag() => Pass();
		protected void MarkPassed() => Pass();
		protected void OnWarning(object obj, string message) => Warn(obj, message);
		/// <summary>
		/// With an object and a message this records a warning, while the parameterless
		/// OnRuleApplies records a pass.
		/// </summary>
		protected void OnRuleApplies(object obj, string message) => Warn(obj, message);
		protected void ReportWarning(object obj, string message) => Warn(obj, message);
		protected void Warning(object obj, string message) => Warn(obj, message);
		protected void AddWarning(object obj, string message) => Warn(obj, message);
		protected void AddWarningNode(object obj, string message) => Warn(obj, message);
		/// <summary>
		/// Despite the name, this records a warning and does no processing.
		/// </summary>
		protected void ProcessStructElem(object obj, string message) => Warn(obj, message);
		protected void AddWarning(string message, int page, Rectangle2 region, object obj) => Warn(message, page, region, obj);
		protected void ReportWarning(string message, int page, Rectangle2 region, object obj) => Warn(message, page, region, obj);
		protected void OnFail(object obj, string message) => Fail(obj, message);
		protected void OnRuleViolated(object obj, string message) => Fail(obj, message);
		protected void OnFieldFail(object obj, string message) => Fail(obj, message);
		protected void OnTextFail(object obj, string message) => Fail(obj, message);
		protected void AddFail(object obj, string message) => Fail(obj, message);
		protected void _LogFail(object obj, string message) => Fail(obj, message);
		/// <summary>
		/// This form and Issue(string) fail with page -1 and no region or object. The object
		/// overloads instead fall back to the current page.
		/// </summary>
		protected void _LogFail(string message) => Fail(message, -1, null, null);
		protected void HandleArtifactInsideTaggedContent(object obj, string message) => Fail(obj, message);
		protected void FailTag(object obj, string message) => Fail(obj, message);
		protected void ReportError(object obj, string message) => Fail(obj, message);
		protected void ReportIssue(object obj, string message) => Fail(obj, message);
		/// <summary>
		/// This form records a failure, while the other two IssueCompleted forms record passes.
		/// </summary>
		protected void IssueCompleted(object obj, string message) => Fail(obj, message);
		protected void MarkStructElemViolation(object obj, string message) => Fail(obj, message);
		protected void Issue(string message) => Fail(message, -1, null, null);
		protected void Issue(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		protected void ReportError(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		protected void AddFailure(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		/// <summary>
		/// This always records a failure, whatever the message.
		/// </summary>
		protected void SetStatus(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		protected void Failed(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		protected void OnRuleViolated(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);
		/// <summary>
		/// Internal rather than protected, so code elsewhere in the assembly can record a failure
		/// on this check.
		/// </summary>
		internal void AddError(string message, int page, Rectangle2 region, object obj) => Fail(message, page, region, obj);

		public virtual void OnStart()
		{
			// Clears containers left from an earlier run; an override that skips base keeps stale
			// nesting.
			InsideManager.Reset();
		}

		public virtual void OnEnd()
		{
		}

		public virtual void OnCompleted()
		{
		}

		public virtual void OnCanceled()
		{
		}

		/// <summary>
		/// Only a notification: nothing is recorded here. Terminate is what adds the exception to
		/// the results.
		/// </summary>
		public virtual void OnTerminated(Exception exception)
		{
		}

		public virtual void OnParsingFailed(DecodeException exception)
		{
		}

		public virtual void OnDocumentParsed()
		{
		}

		public virtual void OnDocumentStart()
		{
		}

		public virtual void OnDocumentEnd()
		{
		}

		public virtual void OnMetadataStart(XmpMetadata.DocumentMetadata metadata)
		{
		}

		public virtual void OnMetadataEnd(XmpMetadata.DocumentMetadata metadata)
		{
		}

		public virtual void OnViewerPreferences(ViewerPreferenceDictionaries.ViewerPreferencesDictionary viewerPreferences)
		{
		}

		public virtual void OnMarkInfo(MarkInfos.MarkInfoFactory markInfo)
		{
		}

		public virtual void OnPageStart()
		{
		}

		public virtual void OnPageEnd()
		{
		}

		public virtual void OnText(TextElements.ColoredElement text)
		{
		}

		public virtual void OnImage(ImageElements.ImageElement image)
		{
		}

		public virtual void OnPath(PathElements.PathElement path)
		{
		}

		public virtual void OnShading(ShadingElements.ShadingElement shading)
		{
		}

		public virtual void OnPostScript(PostScriptElements.PostScriptElement postScript)
		{
		}

		public virtual void OnFormXObjectStart(FormElements.WatermarkPainter form)
		{
		}

		public virtual void OnFormXObjectEnd(FormElements.WatermarkPainter form)
		{
		}

		public virtual void OnMarkedContentStart(PageItems.PageItem markedContent)
		{
			// Entering here and leaving in OnMarkedContentEnd keeps the tracker matching the open
			// marked content. An override that skips base leaves the nesting unbalanced.
			InsideManager.Enter(markedContent);
		}

		public virtual void OnMarkedContentEnd(PageItems.PageItem markedContent)
		{
			InsideManager.Leave(markedContent);
		}

		public virtual void OnAnnotation(AnnotationDictionaries.AnnotationDictionary annotation)
		{
		}

		public virtual void OnStructureStart(StructureTrees.IStructureTree structTreeRoot)
		{
		}

		public virtual void OnStructureEnd(StructureTrees.IStructureTree structTreeRoot)
		{
		}

		public virtual void OnRoleMapStart()
		{
		}

		public virtual void OnRoleMapping(string role, string mappedRole)
		{
		}

		public virtual void OnRoleMapEnd()
		{
		}

		public virtual void OnStructureElementStart(ElementTypes.StructureElement element)
		{
			// Same pairing as marked content: the element stays inside the tracker until
			// OnStructureElementEnd leaves it.
			InsideManager.Enter(element);
		}

		public virtual void OnStructureElementEnd(ElementTypes.StructureElement element)
		{
			InsideManager.Leave(element);
		}

		public virtual void OnOutlinesStart(MenuDefinitions.MenuDefinition outlines)
		{
		}

		public virtual void OnOutlinesEnd(MenuDefinitions.MenuDefinition outlines)
		{
		}

		public virtual void OnOutlineStart(MenuItems.MenuItem outline)
		{
		}

		public virtual void OnOutlineEnd(MenuItems.MenuItem outline)
		{
		}

		public virtual void OnAcroFormStart(AcroForms.AcroFormDictionary acroForm)
		{
		}

		public virtual void OnAcroFormEnd(AcroForms.AcroFormDictionary acroForm)
		{
		}

		public virtual void OnField(FormFields.FormField field)
		{
		}
	}
}
