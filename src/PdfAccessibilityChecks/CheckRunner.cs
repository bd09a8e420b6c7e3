/*
 * Runs a tree of PDF checks over one document by walking its parts and raising listener callbacks
 * in a fixed order. The public entry points take a file path, a stream or a loaded document. Each
 * makes an in-memory copy of the bytes for checks that need a rendered document, then hands off to
 * CheckDocumentWithRendererAsync. That method gathers the listener leaves of the check tree and
 * folds checks with a repeated Id into shadows. It then drives every callback through
 * RunChecks(Action), which keeps one listener's failure from stopping the others. The three lists
 * are per-instance state cleared at the start of each run, so two concurrent runs on one instance
 * would share them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using FENREZA.Matterhorn.Properties;
using AcroForms;
using AnnotationDictionaries;
using AnnotationLists;
using App.Roles;
using DateFormatErrors;
using DecodeErrors;
using DocumentReading;
using Documents;
using ElementChildren;
using ElementTypes;
using FormFieldCollections;
using FormFields;
using InvalidDateErrors;
using MarkInfos;
using MenuDefinitions;
using MenuItems;
using MetadataStream = XmpMetadata.DocumentMetadata;
using NodeTraversal;
using OperatorErrors;
using PageCollections;
using PageElements;
using PageItems;
using PageNodes;
using ParserListeners;
using PdfDocuments;
using PdfParsableChecks;
using RenderedDocuments;
using ResourceKeys;
using RoleMapping;
using RoleResolvers;
using StructureTree;
using StructureTrees;
using ViewerPreferenceDictionaries;
using FormElements;

namespace PdfAccessibilityChecks
{
  internal class CheckRunner
  {
    /// <summary>
    /// Reads the rendered-document copy for each check that implements IRenderedDocumentCheck
    /// during BindChecks.
    /// </summary>
    private IDocumentReader documentReader;
    /// <summary>
    /// Listeners that still receive callbacks; shadowed and terminated checks are removed from it,
    /// and it is emptied again once a run finishes.
    /// </summary>
    private readonly List<IDocumentParserListener> allChecks;
    /// <summary>
    /// Every outline item seen so far in the current document, across all nesting levels, so a
    /// repeated item can be reported as a cycle.
    /// </summary>
    private readonly List<MenuItem> visitedOutlines;
    /// <summary>
    /// Messages from the three exception types that RunChecks records instead of terminating the
    /// check; they are reported after the worker task ends.
    /// </summary>
    private readonly List<string> exceptionMessages;

    public CheckRunner(IDocumentReader documentReader)
    {
      this.documentReader = documentReader;
      allChecks = new List<IDocumentParserListener>();
      visitedOutlines = new List<MenuItem>();
      exceptionMessages = new List<string>();
    }

    /// <summary>
    /// The file is opened read-only with FileShare.Read, so other readers may keep it open during
    /// the check.
    /// </summary>
    public async Task CheckFileAsync(string path, ICheck checkTreeNode, CancellationToken cancellationToken)
    {
      using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        await CheckStreamAsync(stream, checkTreeNode, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The caller's stream position is preserved: the whole stream is copied from offset 0, then
    /// the position is restored before the document is opened from it. For example, a stream at
    /// position 100 is rewound, copied, and returned to 100.
    /// </summary>
    public async Task CheckStreamAsync(Stream stream, ICheck checkTreeNode, CancellationToken cancellationToken)
    {
      var originalPosition = stream.Position;
      stream.Seek(0, SeekOrigin.Begin);

      using (var pageRendererStream = new MemoryStream())
      {
        // The copy gives the renderer its own stream positioned at 0, independent of the one
        // PdfDocument.OpenStream reads.
        await stream.CopyToAsync(pageRendererStream).ConfigureAwait(false);

        stream.Seek(originalPosition, SeekOrigin.Begin);
        pageRendererStream.Seek(0, SeekOrigin.Begin);

        using (var document = PdfDocument.OpenStream(stream))
          await CheckDocumentWithRendererAsync(document, pageRendererStream, checkTreeNode, cancellationToken).ConfigureAwait(false);
      }
    }

    /// <summary>
    /// A loaded document has no source stream, so it is saved into memory to supply the renderer
    /// with bytes.
    /// </summary>
    public async Task CheckDocumentAsync(IDocument document, ICheck checkTreeNode, CancellationToken cancellationToken)
    {
      using (var stream = new MemoryStream())
      {
        document.Save(stream);
        stream.Seek(0, SeekOrigin.Begin);
        await CheckDocumentWithRendererAsync(document, stream, checkTreeNode, cancellationToken).ConfigureAwait(false);
      }
    }

    /// <summary>
    /// Clearing the lists first makes a reused runner start from an empty state.
    /// </summary>
    internal async Task CheckDocumentWithRendererAsync(IDocument document, Stream pageRendererStream, ICheck checkTreeNode, CancellationToken cancellationToken)
    {
      allChecks.Clear();
      visitedOutlines.Clear();
      exceptionMessages.Clear();
      PdfParsableCheck parsableCheck = null;

      // Passing the token to Task.Run means a token already canceled before the delegate starts
      // skips the whole run, and the await throws instead.
      await Task.Run(() =>
      {
        if (checkTreeNode == null)
          throw new ArgumentNullException(StringLookup.GetMessage(1365550993 ^ 1365630049));

        // Binding happens inside the task, so reading rendered documents also runs off the
        // caller's thread.
        parsableCheck = BindChecks(checkTreeNode, pageRendererStream);
        // Shadows must be linked before any callback so each Id receives callbacks only once.
        LinkShadowChecks();
        RunChecks(document, cancellationToken);

        // Exactly one of OnCanceled or OnCompleted follows OnEnd, chosen by the token state after
        // parsing stops.
        if (cancellationToken.IsCancellationRequested)
          RunChecks(check => check.OnCanceled());
        else
          RunChecks(check => check.OnCompleted());

        // Releases listener references once the run is over.
        allChecks.Clear();
      }, cancellationToken).ConfigureAwait(false);

      // Recorded exception messages are reported through the first PdfParsableCheck found by
      // BindChecks. When the tree contains none, the messages are not reported anywhere.
      if (parsableCheck != null)
      {
        foreach (var exceptionMessage in exceptionMessages)
          parsableCheck.AddError(exceptionMessage, -1, null, null);
      }
    }

    /// <summary>
    /// Depth-first walk of the check tree. A node that is itself a listener is treated as a leaf
    /// and its children are not visited. Otherwise the node's children are enumerated, and the
    /// first non-null PdfParsableCheck in tree order is returned.
    /// </summary>
    private PdfParsableCheck BindChecks(ICheck checkTreeNode, Stream pageRendererStream)
    {
      var check = checkTreeNode as IDocumentParserListener;
      if (check != null)
      {
        allChecks.Add(check);

        // Each rendered-document check gets its own ReadDocument call on the shared renderer
        // stream.
        var renderedDocumentCheck = check as IRenderedDocumentCheck;
        if (renderedDocumentCheck != null)
          renderedDocumentCheck.SetRenderedDocument(documentReader.ReadDocument(pageRendererStream));

        return check as PdfParsableCheck;
      }

      PdfParsableCheck result = null;
      foreach (var child in checkTreeNode)
      {
        var childResult = BindChecks(child, pageRendererStream);
        if (result == null)
          result = childResult;
      }
      return result;
    }

    /// <summary>
    /// The first check with a given Id stays active. Any later check with the same Id gets that
    /// first check as its ShadowCheck and is dropped from allChecks. For example, Ids A, B, A leave
    /// the first A and B, and the second A shadows the first.
    /// </summary>
    private void LinkShadowChecks()
    {
      var checksById = new Dictionary<string, IDocumentParserListener>();
      var shadowedChecks = new List<IDocumentParserListener>();

      foreach (var check in allChecks)
      {
        if (checksById.TryGetValue(check.Id, out var originalCheck))
        {
          check.ShadowCheck = originalCheck;
          shadowedChecks.Add(check);
        }
        else
          checksById[check.Id] = check;
      }

      // Removal happens after the loop because changing a List while enumerating it with foreach
      // throws.
      shadowedChecks.ForEach(check => allChecks.Remove(check));
    }

    /// <summary>
    /// Central dispatcher that calls the action on every active listener. Errors from operators and
    /// dates are kept as messages, and the listener stays active. Any other exception terminates
    /// that listener only and the loop moves on to the rest.
    /// </summary>
    private void RunChecks(Action<IDocumentParserListener> method)
    {
      var terminatedChecks = new List<IDocumentParserListener>();

      foreach (var check in allChecks)
      {
        try
        {
          method(check);
        }
        catch (Exception exc) when (exc is OperatorException || exc is DateFormatException || exc is InvalidDateException)
        {
          exceptionMessages.Add(exc.Message);
        }
        catch (Exception exc)
        {
          // Terminate and OnTerminated are each wrapped separately, so a throw from the first does
          // not stop the second or the loop.
          try
          {
            check.Terminate(exc);
          }
          catch
          {
          }

          try
          {
            check.OnTerminated(exc);
          }
          catch
          {
          }

          // The listener's document and page are cleared so it holds no references after leaving
          // the run.
          terminatedChecks.Add(check);
          check.CurrentDocument = null;
          check.CurrentPage = null;
        }
      }

      // Terminated listeners are removed after the loop, so no later callback reaches them.
      terminatedChecks.ForEach(check => allChecks.Remove(check));
    }

    /// <summary>
    /// Overall bracket: OnStart, then parsing, then OnEnd. OnEnd is sent even if a DecodeException
    /// escapes ParseDocument.
    /// </summary>
    private void RunChecks(IDocument document, CancellationToken cancellationToken)
    {
      RunChecks(check => check.OnStart());
      try
      {
        ParseDocument(document, cancellationToken);
        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void onParseFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(onParseFailed);
      }
      RunChecks(check => check.OnEnd());
    }

    /// <summary>
    /// Sets the per-document context, walks the document parts in a fixed order, and then clears
    /// the context. The order is metadata, viewer preferences, mark info, pages, structure tree,
    /// outlines, then form fields. The token is checked between parts.
    /// </summary>
    private void ParseDocument(IDocument document, CancellationToken cancellationToken)
    {
      RunChecks(check => check.CurrentDocument = document);
      // The null-conditional gives listeners a null role map when the document has no structure
      // tree root.
      RunChecks(check => check.PdfRoleMap = document.GetNativeHandle().GetStructTreeRoot()?.RoleMap);
      RunChecks(check => check.OnDocumentStart());
      try
      {
        RunChecks(document.GetNativeHandle().Metadata);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.GetNativeHandle().ViewerPreferences);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.GetNativeHandle().MarkInfo);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.Pages, cancellationToken);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.GetNativeHandle().GetStructTreeRoot(), cancellationToken);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.GetNativeHandle().Outlines, cancellationToken);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(document.GetNativeHandle().AcroForm, cancellationToken);
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void onParseFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(onParseFailed);
      }
      RunChecks(check => check.OnDocumentEnd());
      RunChecks(check => check.PdfRoleMap = null);
      RunChecks(check => check.CurrentDocument = null);
    }

    /// <summary>
    /// Walks top-level outline items by following First and Next, and each item recurses into its
    /// own children. A DecodeException is handled at this level: listeners get OnParsingFailed, the
    /// sibling loop stops, and OnOutlinesEnd is still sent.
    /// </summary>
    private void RunChecks(MenuDefinition outlines, CancellationToken cancellationToken)
    {
      void outlineStart(IDocumentParserListener check) => check.OnOutlinesStart(outlines);
      void outlineEnd(IDocumentParserListener check) => check.OnOutlinesEnd(outlines);

      if (outlines == null)
        return;

      RunChecks(outlineStart);
      try
      {
        for (var item = outlines.First; item != null; item = item.Next)
        {
          // Because visitedOutlines spans the whole document, an item reached twice through any
          // path raises a cyclic-outline DecodeException. Without this check, a cyclic Next chain
          // would loop forever.
          if (visitedOutlines.Contains(item))
            throw new DecodeException(Resources.CheckRunnerExceptionCyclicOutlineItems);
          visitedOutlines.Add(item);

          if (cancellationToken.IsCancellationRequested)
            return;

          RunChecks(item, cancellationToken);

          if (cancellationToken.IsCancellationRequested)
            return;
        }
      }
      catch (DecodeException exc)
      {
        void outlineFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(outlineFailed);
      }
      RunChecks(outlineEnd);
    }

    /// <summary>
    /// Same sibling walk as for the outline root, applied to one item's children. A cycle found
    /// inside an item is caught here, so the item still gets OnOutlineEnd and its parent continues
    /// with the next sibling.
    /// </summary>
    private void RunChecks(MenuItem outlineItem, CancellationToken cancellationToken)
    {
      void outlineStart(IDocumentParserListener check) => check.OnOutlineStart(outlineItem);
      void outlineEnd(IDocumentParserListener check) => check.OnOutlineEnd(outlineItem);

      if (outlineItem == null)
        return;

      RunChecks(outlineStart);
      try
      {
        for (var item = outlineItem.First; item != null; item = item.Next)
        {
          if (visitedOutlines.Contains(item))
            throw new DecodeException(Resources.CheckRunnerExceptionCyclicOutlineItems);
          visitedOutlines.Add(item);

          if (cancellationToken.IsCancellationRequested)
            return;

          RunChecks(item, cancellationToken);

          if (cancellationToken.IsCancellationRequested)
            return;
        }
      }
      catch (DecodeException exc)
      {
        void outlineFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(outlineFailed);
      }
      RunChecks(outlineEnd);
    }

    /// <summary>
    /// AcroForm start and end callbacks bracket the field walk; an absent form dictionary produces
    /// no callbacks at all.
    /// </summary>
    private void RunChecks(AcroFormDictionary acroForm, CancellationToken cancellationToken)
    {
      void acroFormStart(IDocumentParserListener check) => check.OnAcroFormStart(acroForm);
      void acroFormEnd(IDocumentParserListener check) => check.OnAcroFormEnd(acroForm);

      if (acroForm == null)
        return;

      RunChecks(acroFormStart);
      try
      {
        var fields = acroForm.Fields;
        if (fields != null)
          RunChecks(fields, cancellationToken);

        if (cancellationToken.IsCancellationRequested)
          return;
      }
      catch (DecodeException exc)
      {
        void acroFormFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(acroFormFailed);
      }
      RunChecks(acroFormEnd);
    }

    /// <summary>
    /// A field for which HasValue is true is reported with OnField, and its Kids are not walked.
    /// Otherwise, a non-null Kids collection is walked recursively with the same rule.
    /// </summary>
    private void RunChecks(FieldCollection fields, CancellationToken cancellationToken)
    {
      for (var i = 0; i < fields.Count; i++)
      {
        if (cancellationToken.IsCancellationRequested)
          return;

        var field = fields.Get(i);

        if (field.HasValue())
          RunChecks(check => check.OnField(field));
        else if (field.Kids != null)
          RunChecks(field.Kids, cancellationToken);
      }
    }

    /// <summary>
    /// Mark info sends a single callback and nothing when the value is null.
    /// </summary>
    private void RunChecks(MarkInfoFactory markInfo)
    {
      void markInfoStart(IDocumentParserListener check) => check.OnMarkInfo(markInfo);

      if (markInfo != null)
        RunChecks(markInfoStart);
    }

    private void RunChecks(ViewerPreferencesDictionary viewerPreferences)
    {
      void viewerPreferencesStart(IDocumentParserListener check) => check.OnViewerPreferences(viewerPreferences);

      if (viewerPreferences != null)
        RunChecks(viewerPreferencesStart);
    }

    /// <summary>
    /// Metadata gets a start and an end callback back to back with nothing between them.
    /// </summary>
    private void RunChecks(MetadataStream metadataStream)
    {
      void metadataStart(IDocumentParserListener check) => check.OnMetadataStart(metadataStream);
      void metadataEnd(IDocumentParserListener check) => check.OnMetadataEnd(metadataStream);

      if (metadataStream == null)
        return;

      RunChecks(metadataStart);
      RunChecks(metadataEnd);
    }

    /// <summary>
    /// Within the structure tree, the role map is sent before the kids. The same RoleEntry is then
    /// passed down the whole element walk for role resolution.
    /// </summary>
    private void RunChecks(IStructureTree structTreeRoot, CancellationToken cancellationToken)
    {
      void structTreeRootStart(IDocumentParserListener check) => check.OnStructureStart(structTreeRoot);
      void structTreeRootEnd(IDocumentParserListener check) => check.OnStructureEnd(structTreeRoot);

      if (structTreeRoot == null)
        return;

      RunChecks(structTreeRootStart);
      try
      {
        RunChecks(structTreeRoot.RoleMap);

        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(structTreeRoot.Kids, structTreeRoot.RoleMap, cancellationToken);

        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void structTreeRootFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(structTreeRootFailed);
      }
      RunChecks(structTreeRootEnd);
    }

    /// <summary>
    /// Only kids for which IsSpan returns true are cast to StructureElement and visited; any other
    /// kid is skipped.
    /// </summary>
    private void RunChecks(IStructElementList kids, RoleEntry roleMap, CancellationToken cancellationToken)
    {
      foreach (var kid in kids)
      {
        if (cancellationToken.IsCancellationRequested)
          return;

        if (kid.IsSpan())
        {
          var structKid = (StructureElement) kid;
          RunChecks(structKid, roleMap, cancellationToken);
        }
      }
    }

    /// <summary>
    /// The start and end callbacks are sent for every visited element. Its kids are walked only
    /// when its standard role, resolved through the role map, does not match RoleName.Role12.
    /// </summary>
    private void RunChecks(StructureElement structElem, RoleEntry roleMap, CancellationToken cancellationToken)
    {
      void structElementStart(IDocumentParserListener check) => check.OnStructureElementStart(structElem);
      void structElementEnd(IDocumentParserListener check) => check.OnStructureElementEnd(structElem);

      RunChecks(structElementStart);

      var roleMappedStructType = StandardRoleResolver.GetStandardRole(structElem, roleMap);
      if (!RoleName.Role12.Matches(roleMappedStructType))
      {
        try
        {
          RunChecks(structElem.Kids, roleMap, cancellationToken);

          if (cancellationToken.IsCancellationRequested)
            return;

          RunChecks(check => check.OnDocumentParsed());
        }
        catch (DecodeException exc)
        {
          void structElementFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
          RunChecks(structElementFailed);
        }
      }

      RunChecks(structElementEnd);
    }

    private void RunChecks(RoleEntry roleMap)
    {
      if (roleMap == null)
        return;

      RunChecks(check => check.OnRoleMapStart());
      try
      {
        // Each key of the role map is sent with its mapped value as one OnRoleMapping call,
        // bracketed by OnRoleMapStart and OnRoleMapEnd.
        var values = roleMap.GetRoleMap();
        foreach (var key in values.Keys)
        {
          void roleMapMapping(IDocumentParserListener check) => check.OnRoleMapping(key, values[key]);
          RunChecks(roleMapMapping);
        }

        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void roleMapFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(roleMapFailed);
      }
      RunChecks(check => check.OnRoleMapEnd());
    }

    /// <summary>
    /// Pages are visited in collection order, and the token is checked before each page.
    /// </summary>
    private void RunChecks(IPageCollection pages, CancellationToken cancellationToken)
    {
      foreach (var page in pages)
      {
        if (cancellationToken.IsCancellationRequested)
          return;

        RunChecks(page);
      }
    }

    /// <summary>
    /// CurrentPage is set before OnPageStart and cleared after OnPageEnd, so listeners see the page
    /// during its content and annotation callbacks.
    /// </summary>
    private void RunChecks(IPageNode page)
    {
      RunChecks(check => check.CurrentPage = page);
      RunChecks(check => check.OnPageStart());

      // Content and annotations each catch their own DecodeException, so a failure in one still
      // lets the other run for the same page.
      RunContentChecks(page);
      RunAnnotationChecks(page);

      RunChecks(check => check.OnPageEnd());
      RunChecks(check => check.CurrentPage = null);

      // Invalidate is called once every listener has finished with the page.
      page.Invalidate();
    }

    private void RunAnnotationChecks(IPageNode page)
    {
      try
      {
        // Annotations are read from the page reference and sent one by one in index order; a null
        // list just skips to OnDocumentParsed.
        var annotations = page.GetPageReference().GetAnnotations();
        if (annotations != null)
        {
          for (var i = 0; i < annotations.Count; i++)
          {
            var annotation = annotations[i];
            RunChecks(check => check.OnAnnotation(annotation));
          }
        }

        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void parsingFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(parsingFailed);
      }
    }

    private void RunContentChecks(IPageNode page)
    {
      try
      {
        // The page's top-level content items come from its key object; nested containers and forms
        // are reached through recursion from here.
        RunContentItems(page.GetKeyObject().GetObject());
        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void parsingFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(parsingFailed);
      }
    }

    private void RunContentItems(IEnumerable<ElementChild> items)
    {
      foreach (var item in items)
        RunChecks(item);
    }

    /// <summary>
    /// Dispatches one content item to the callback for its type, checking in order: marked-content
    /// container, text, form, image, path, shading, PostScript. The first match wins, and items of
    /// any other type raise no callback.
    /// </summary>
    private void RunChecks(ElementChild item)
    {
      if (item is PageItem container)
      {
        RunChecks(container);
        return;
      }

      {
        if (item is TextElements.ColoredElement text)
        {
          RunChecks(check => check.OnText(text));
          return;
        }

        if (item is WatermarkPainter form)
        {
          RunChecks(form);
          return;
        }

        if (item is ImageElements.ImageElement image)
        {
          RunChecks(check => check.OnImage(image));
          return;
        }

        if (item is PathElements.PathElement path)
        {
          RunChecks(check => check.OnPath(path));
          return;
        }

        if (item is ShadingElements.ShadingElement shading)
        {
          RunChecks(check => check.OnShading(shading));
          return;
        }

        if (item is PostScriptElements.PostScriptElement postScript)
          RunChecks(check => check.OnPostScript(postScript));
      }
    }

    /// <summary>
    /// A form's content is walked with the same dispatcher as page content, so its nested
    /// containers and forms are visited too. The start and end callbacks bracket that walk even
    /// when decoding fails.
    /// </summary>
    private void RunChecks(WatermarkPainter form)
    {
      void formXObjectStart(IDocumentParserListener check) => check.OnFormXObjectStart(form);
      void formXObjectEnd(IDocumentParserListener check) => check.OnFormXObjectEnd(form);

      RunChecks(formXObjectStart);
      try
      {
        RunContentItems(form.GetKeyObject().GetContentItems());
        RunChecks(check => check.OnDocumentParsed());
      }
      catch (DecodeException exc)
      {
        void formXObjectFailed(IDocumentParserListener check) => check.OnParsingFailed(exc);
        RunChecks(formXObjectFailed);
      }
      RunChecks(formXObjectEnd);
    }

    /// <summary>
    /// The container is itself enumerated as content items, so nested marked content is reported
    /// between its start and end callbacks. A DecodeException here is not caught and propagates to
    /// the enclosing page or form handler.
    /// </summary>
    private void RunChecks(PageItem container)
    {
      void markedContentStart(IDocumentParserListener check) => check.OnMarkedContentStart(container);
      void markedContentEnd(IDocumentParserListener check) => check.OnMarkedContentEnd(container);

      RunChecks(markedContentStart);
      RunContentItems(container);
      RunChecks(markedContentEnd);
    }
  }
}
