// Stand-in for the Microsoft Graph client and service, which are not reachable here.
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    public delegate Task DelegateAuthenticationProvider(HttpRequestMessage request);

    public class GraphServiceClient
    {
        private readonly DelegateAuthenticationProvider authenticationProvider;

        public GraphServiceClient(string baseUrl, DelegateAuthenticationProvider authenticationProvider)
        {
            this.authenticationProvider = authenticationProvider;
        }

        public GraphServiceClient Me => this;

        public GraphServiceClient Request() => this;

        /// <summary>
        /// Unlike Graph, this sends no request: the token the provider sets picks a fixed display
        /// name, and any other token throws.
        /// </summary>
        public async Task<User> GetAsync()
        {
            var request = new HttpRequestMessage();
            await authenticationProvider(request);
            return new User
            {
                DisplayName = request.Headers.Authorization.Parameter switch
                {
                    "ada@contoso.com" => "Ada Lovelace",
                    "alan@contoso.com" => "Alan Turing",
                    _ => throw new System.UnauthorizedAccessException("InvalidAuthenticationToken")
                }
            };
        }
    }

    public class User
    {
        public string DisplayName { get; set; }
    }
}
