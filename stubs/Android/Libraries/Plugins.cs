// Stand-in: the Xamarin plug-in members the app calls: Plugin.Media (the camera's next photo is the file
// the host put in Android.Stubs.Device.NextPhoto), Plugin.Permissions (every permission is granted) and the
// Connectivity plug-in (Android.Stubs.Device.IsConnected).
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Stubs;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Medium = 2,
    }

    public class StoreCameraMediaOptions
    {
        public string Name { get; set; }

        public bool? AllowCropping { get; set; }

        public PhotoSize PhotoSize { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }
    }

    public interface IMedia
    {
        Task<bool> Initialize();

        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    using Plugin.Media.Abstractions;

    public static class CrossMedia
    {
        private static readonly IMedia Instance = new DeviceMedia();

        public static IMedia Current
        {
            get { return Instance; }
        }

        private sealed class DeviceMedia : IMedia
        {
            public Task<bool> Initialize()
            {
                return Task.FromResult(true);
            }

            /// <summary>
            /// This is fixed to true here, as IsTakePhotoSupported is below; Plugin.Media reports
            /// whether the device really has a camera.
            /// </summary>
            public bool IsCameraAvailable
            {
                get { return true; }
            }

            public bool IsTakePhotoSupported
            {
                get { return true; }
            }

            /// <summary>Takes the host's next photo; null (cancelled) when there is none.</summary>
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                // The options are ignored, so the photo is not renamed, cropped or resized.
                // Plugin.Media names the saved photo from Name and scales it by PhotoSize.
                var path = Device.NextPhoto;
                Device.NextPhoto = null;
                return Task.FromResult(path == null ? null : new MediaFile(path));
            }
        }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Camera = 2,
    }

    public enum PermissionStatus
    {
        Granted = 2,
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    public static class CrossPermissions
    {
        private static readonly IPermissions Instance = new DevicePermissions();

        public static IPermissions Current
        {
            get { return Instance; }
        }

        private sealed class DevicePermissions : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            {
                return Task.FromResult(PermissionStatus.Granted);
            }

            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                var results = new Dictionary<Permission, PermissionStatus>();
                foreach (var permission in permissions)
                {
                    results[permission] = PermissionStatus.Granted;
                }

                return Task.FromResult(results);
            }
        }
    }
}

namespace Connectivity.Plugin.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Connectivity.Plugin
{
    using Connectivity.Plugin.Abstractions;

    public static class CrossConnectivity
    {
        private static readonly IConnectivity Instance = new DeviceConnectivity();

        public static IConnectivity Current
        {
            get { return Instance; }
        }

        private sealed class DeviceConnectivity : IConnectivity
        {
            public bool IsConnected
            {
                get { return Device.IsConnected; }
            }
        }
    }
}
