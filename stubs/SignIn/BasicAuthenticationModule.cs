// Stand-in for Windows sign-in, which Mono can't give. It takes the user name from the request's
// Basic Authorization header and CHECKS NO PASSWORD: anyone can sign in as anyone. For trying the
// site on this machine only.
using System;
using System.Security.Principal;
using System.Text;
using System.Web;

namespace Valravia.Task.TFSWeb
{
    /// <summary>
    /// Signs a request in as its Basic header's user, and adds a Basic challenge to a 401 answer.
    /// </summary>
    public class BasicAuthenticationModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) =>
            {
                var header = application.Request.Headers["Authorization"];
                if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                {
                    var name = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':')[0];
                    application.Context.User = new GenericPrincipal(new GenericIdentity(name, "Basic"), new string[0]);
                }
            };
            application.EndRequest += (sender, e) =>
            {
                if (application.Response.StatusCode == 401)
                {
                    application.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Valravia\"");
                }
            };
        }

        public void Dispose()
        {
        }
    }
}
