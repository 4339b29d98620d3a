/*
 * Hosts the API server in-process and wires Core's MvvmCross container to in-memory doubles, so
 * Core services can be called from tests without a device. The server's environment is set before
 * App.Initialize. The doubles are registered afterwards, so they replace any registration App
 * makes for the same interfaces. Views records navigation and Files holds saved files in a
 * dictionary, and tests inspect both; Profile carries the tokens that SignUp obtains.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Lorvonia.Core;
using Lorvonia.Core.API;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using LorvoniaApi;

namespace Lorvonia.Tests.Server
{
    /// <summary>
    /// Starts stubs/LorvoniaApi in-process on a free loopback port, points the app's settings at it
    /// and sets up Core's container with its profile store, presenter and minimal platform doubles
    /// (the real platform implementations come with the Android part).
    /// </summary>
    public sealed class ServerSession : IDisposable
    {
        public RunningApi Server { get; } = LorvoniaApiServer.Start();
        public Dispatcher Views { get; } = new Dispatcher();
        public UserProfileStore Profile { get; } = new UserProfileStore();
        public Storage Files { get; } = new Storage();

        public ServerSession()
        {
            Server.SetEnvironment();
            MvxSimpleIoCContainer.Initialize();
            new App().Initialize();
            Mvx.RegisterSingleton<IUserProfileStore>(Profile);
            Mvx.RegisterSingleton<IPresenter>(new Presenter());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(Views);
            Mvx.RegisterSingleton<IDetectInternet>(new Online());
            Mvx.RegisterSingleton<INativeSettings>(new Settings());
            Mvx.RegisterSingleton<ILocalStorage>(Files);
            Mvx.RegisterSingleton<IAlertPopup>(new NoAlert());
            Mvx.RegisterSingleton<IBusyIndicator>(new NoBusy());
        }

        /// <summary>Signs up a new user through Core and keeps the tokens in the profile store.</summary>
        public string SignUp(string email = null)
        {
            // Example: a Guid in N format is 32 hex digits, so the default address is the first 10
            // of them followed by @test.example.
            email = email ?? Guid.NewGuid().ToString("N").Substring(0, 10) + "@test.example";
            // Random.Next excludes its upper bound, so this appends a nine-digit number from
            // 100000000 to 999999998, giving a 12-digit number that starts with 447.
            var mobile = "447" + new Random().Next(100000000, 999999999);
            var result = new UserManagementService().SignUp(mobile, email, "Passw0rd", "Passw0rd", true, false, false, false, true, true, 4);
            // A refused sign-up throws with the server's message, so the test fails at its setup
            // step rather than later.
            if (!result.Success) throw new InvalidOperationException(result.Result);
            Profile.AccessToken = result.AccessToken;
            Profile.RefreshToken = result.RefreshToken;
            return email;
        }

        public void Dispose() => Server.Dispose();

        public sealed class Dispatcher : IMvxViewDispatcher
        {
            public List<MvxViewModelRequest> Requests { get; } = new List<MvxViewModelRequest>();
            /// <summary>
            /// Each request is recorded and reported as shown; tests read the last one to see where
            /// Core navigated.
            /// </summary>
            public bool ShowViewModel(MvxViewModelRequest request) { Requests.Add(request); return true; }
            public bool ChangePresentation(MvxPresentationHint hint) => true;
            /// <summary>
            /// Runs the action inline on the calling thread instead of queuing it.
            /// </summary>
            public bool RequestMainThreadAction(Action action) { action(); return true; }
        }

        public sealed class Storage : ILocalStorage
        {
            public Dictionary<string, string> Files { get; } = new Dictionary<string, string>();
            public Task<bool> CreateFileWithData(string filename, string data) { Files[filename] = data; return Task.FromResult(true); }
            /// <summary>
            /// A missing file reads as an empty string, and DeleteFile reports false when there was
            /// nothing to remove.
            /// </summary>
            public Task<string> ReadDataFromFile(string filename) => Task.FromResult(Files.TryGetValue(filename, out var d) ? d : "");
            public Task<bool> DeleteFile(string filename) => Task.FromResult(Files.Remove(filename));
        }

        private sealed class Online : IDetectInternet
        {
            public bool IsConnected() => true;
        }

        private sealed class Settings : INativeSettings
        {
            public string httpClient_Channel { get; set; } = "1";
            public int LorvoniaChannelId { get; set; } = 1;
            public string DownloadLink { get; set; }
            public string NewDeviceToken { get; set; }
            public string AppVersion() => "1.0";
            public void LaunchDownloadLink() { }
            public void SaveDeviceTokenToLocalStorage() { }
        }

        private sealed class NoAlert : IAlertPopup
        {
            public void DisplayAlert(IMvxViewModel viewModel, AlertPopupBuilder alertPoupBuilder, EventHandler<AlertPopupResult> e = null) { }
        }

        private sealed class NoBusy : IBusyIndicator
        {
            public void DisplayBusy(string message) { }
            public void HideBusy() { }
        }
    }
}
