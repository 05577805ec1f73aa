/*
 * Signs the user in with a public client application whose client ID comes from app settings, then
 * calls Microsoft Graph's /me endpoint with a bearer token and prints the user's display name.
 */
using Microsoft.Identity.Client;
using Microsoft.Graph;
using System.Net.Http.Headers;
using System.Configuration;

namespace MSGraphSDKConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Main is synchronous, so it blocks here until the Graph call completes, and any
                // exception reaches the catch below.
                GetDataAsync().GetAwaiter().GetResult();
                System.Console.ReadKey();

            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                System.Console.ReadLine();
            }

        }

        private static async System.Threading.Tasks.Task GetDataAsync()
        {
            try
            {
                System.Console.WriteLine("Display user details");
                // If the clientId setting is absent, AppSettings yields null and ToString throws,
                // which Main prints.
                PublicClientApplication clientApp = new PublicClientApplication(ConfigurationManager.AppSettings["clientId"].ToString());
                GraphServiceClient graphClient = new GraphServiceClient(
                    "https://graph.microsoft.com/v1.0",
                    new DelegateAuthenticationProvider(async (requestMessage) =>
                        requestMessage.Headers.Authorization =
                        new AuthenticationHeaderValue("bearer", await GetTokenAsync(clientApp))));

                User currentUser = await graphClient.Me.Request().GetAsync();
                System.Console.WriteLine(currentUser.DisplayName);
            }
            catch(System.Exception ex)
            {
                throw ex;
            }
        }

        private static async System.Threading.Tasks.Task<string> GetTokenAsync(PublicClientApplication clientApp)
        {
            // User.Read is the only scope requested, enough for reading the signed-in user's
            // profile through /me.
            string[] Scopes = { "User.Read" };
            AuthenticationResult authResult =  await clientApp.AcquireTokenAsync(Scopes);
            return authResult.AccessToken;
        }

    }
}
