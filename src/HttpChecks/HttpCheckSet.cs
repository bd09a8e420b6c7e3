using System.Net.Http;
using Checks.Aggregation;

namespace HttpChecks
{
    /// <summary>
    /// The quality set whose checks go out over the network with the client it is given: the links
    /// check, asking only for the addresses the document's links name.
    /// </summary>
    internal class HttpCheckSet : AggregateCheckResult
    {
        private readonly HttpClient client;

        public HttpCheckSet(HttpClient client)
        {
            this.client = client;
            AddCheck(new QualityChecks.LinksAreReachableCheck(client));
        }

        public override string Id => nameof(HttpCheckSet);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionA4QualityAssurance;
    }
}
