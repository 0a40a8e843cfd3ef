// Stand-in for the desktop speech application's login (no user directory here): an asynchronous
// login that succeeds or fails as the AcceptsLogin setting says and reports through LoginCompleted.
using System;
using System.Threading.Tasks;

namespace FDLink
{
    public class LoginManager
    {
        /// <summary>Setting of the stand-in: whether a login attempt succeeds.</summary>
        public static bool AcceptsLogin { get; set; } = true;

        private bool loggedIn;

        public event Action<bool> LoginCompleted;

        public bool IsUserLoggedIn() => loggedIn;

        public void LoginAdvancedAsync(string userName, string password, string account, string server, object options)
        {
            Task.Run(() =>
            {
                loggedIn = AcceptsLogin;
                LoginCompleted?.Invoke(loggedIn);
            });
        }

        public void Logout() => loggedIn = false;
    }
}
