// Stand-in for MSAL's interactive sign-in, which can't run here.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public class PublicClientApplication
    {
        public PublicClientApplication(string clientId)
        {
        }

        /// <summary>
        /// Unlike MSAL, no sign-in is shown: the line typed at the console becomes the access
        /// token.
        /// </summary>
        public Task<AuthenticationResult> AcquireTokenAsync(IEnumerable<string> scopes)
        {
            System.Console.Write("Sign in: ");
            return Task.FromResult(new AuthenticationResult { AccessToken = System.Console.ReadLine() });
        }
    }

    public class AuthenticationResult
    {
        public string AccessToken { get; set; }
    }
}
