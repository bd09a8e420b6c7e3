using System.Net.Http;
using Checks.Aggregation;

namespace HttpChecks
{
    /// <summary>
    /// The quality set whose checks go out over the network with the client it is given. None of
    /// its checks is among these sources, so it holds none and counts nothing.
    /// </summary>
    internal class HttpCheckSet : AggregateCheckResult
    {
        private readonly HttpClient client;

        public HttpCheckSet(HttpClient client)
        {
            this.client = client;
        }

        public override string Id => nameof(HttpCheckSet);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionA4QualityAssurance;
    }
}
