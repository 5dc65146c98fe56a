// Stands in for Acr.UserDialogs: the loading dialog, which shows nothing here.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title);
        void HideLoading();
        IDisposable Loading(string title);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new Dialogs();

        /// <summary>
        /// The activity is ignored here; the real Init keeps it to show dialogs over.
        /// </summary>
        public static void Init(Android.App.Activity activity) { }

        class Dialogs : IUserDialogs, IDisposable
        {
            public void ShowLoading(string title) { }
            public void HideLoading() { }
            public IDisposable Loading(string title) => this;
            public void Dispose() { }
        }
    }
}
