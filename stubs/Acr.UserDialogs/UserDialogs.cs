// Stand-in for Acr.UserDialogs (not served by any registry here): an alert prints its title and
// message on the host's screen.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; private set; } = new UserDialogs();

        /// <summary>Takes the activity the dialogs show over.</summary>
        public static void Init(object activity)
        {
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            Console.WriteLine("[alert] " + title + ": " + message);
            return new Dismiss();
        }

        private class Dismiss : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
