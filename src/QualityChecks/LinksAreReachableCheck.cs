/*
 * Ignores every annotation that is not a link. A link with neither an A action nor a Dest entry
 * fails at once. Otherwise the link passes without any network access unless the check holds an
 * HttpClient and the action carries a URI string. In that case it sends a request for that
 * address: a success status passes, any other status fails, and a request error warns.
 */
using System;
using System.Net.Http;
using AnnotationDictionaries;
using AnnotationKinds;
using Checks;
using FENREZA.Matterhorn.Properties;
using KeyModels;

namespace QualityChecks
{
    /// <summary>
    /// Links are reachable: fails a link annotation that has neither a destination nor an action.
    /// Given a client (HttpCheckSet), it also asks for the address a link's URI action names: an
    /// answer other than success fails, no answer warns.
    /// </summary>
    class LinksAreReachableCheck : PdfCheckBase
    {
        /// <summary>
        /// Null when the parameterless constructor is used, which turns off every network request,
        /// so links are judged only by having an action or a destination.
        /// </summary>
        private readonly HttpClient client;

        public LinksAreReachableCheck() { }

        public LinksAreReachableCheck(HttpClient client)
        {
            this.client = client;
        }

        public override void OnAnnotation(AnnotationDictionary annotation)
        {
            base.OnAnnotation(annotation);

            if (annotation.Type != AnnotationType.Link) return;

            var dictionary = annotation.GetDictionary();
            var action = dictionary.LookupDictionary(CMapOperator.A);
            if (action == null && dictionary.Get(CMapOperator.Dest) == null)
            {
                Fail(annotation, Resources.CheckFailLinksAreReachable);
                return;
            }

            // A GoTo or other action without a URI string yields null here and passes below.
            var uri = action?.LookupString(CMapOperator.URI)?.ASCIIString;
            if (client == null || uri == null)
            {
                Pass();
                return;
            }

            try
            {
                // HEAD asks only for the headers. The call blocks on the result, so each link
                // waits for its answer before the next annotation is handled.
                using (var request = new HttpRequestMessage(HttpMethod.Head, uri))
                using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    if (response.IsSuccessStatusCode)
                        Pass();
                    else
                        Fail(annotation, Resources.CheckFailLinksAreReachable);
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is UriFormatException || e is System.Threading.Tasks.TaskCanceledException)
            {
                // A malformed or relative address, a network error or a timeout gives no answer
                // from the server, so the link gets a warning rather than a failure.
                Warn(annotation, Resources.CheckWarnLinksAreReachable);
            }
        }

        public override string Id => "CheckLinksAreReachable";
        public override string Caption => Resources.CheckCaptionLinksAreReachable;
    }
}
