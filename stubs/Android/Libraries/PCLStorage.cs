// Stand-in: a small working replacement of PCLStorage on real files: the local storage folder is the one
// the environment variable LORVONIA_DATA names (default: "lorvonia-data" in the temp folder).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    /// <summary>
    /// Only ReplaceExisting and OpenIfExists exist here; PCLStorage also has GenerateUniqueName and
    /// FailIfExists.
    /// </summary>
    public enum CreationCollisionOption
    {
        ReplaceExisting = 1,
        OpenIfExists = 3,
    }

    public interface IFile
    {
        string Name { get; }

        string Path { get; }

        Task DeleteAsync(CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IFolder
    {
        string Name { get; }

        string Path { get; }

        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default(CancellationToken));

        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default(CancellationToken));

        Task<IFolder> GetFolderAsync(string name, CancellationToken cancellationToken = default(CancellationToken));

        Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public static class FileSystem
    {
        private static readonly IFileSystem Instance = new DiskFileSystem();

        public static IFileSystem Current
        {
            get { return Instance; }
        }

        private sealed class DiskFileSystem : IFileSystem
        {
            /// <summary>Read on each use, so a change of LORVONIA_DATA takes effect at once.</summary>
            public IFolder LocalStorage
            {
                get
                {
                    var root = Environment.GetEnvironmentVariable("LORVONIA_DATA");
                    if (string.IsNullOrEmpty(root))
                    {
                        root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lorvonia-data");
                    }

                    Directory.CreateDirectory(root);
                    return new DiskFolder(root);
                }
            }
        }
    }

    public static class FileExtensions
    {
        public static Task WriteAllTextAsync(this IFile file, string contents)
        {
            return Task.Run(() => File.WriteAllText(file.Path, contents ?? string.Empty));
        }

        public static Task<string> ReadAllTextAsync(this IFile file)
        {
            return Task.Run(() => File.ReadAllText(file.Path));
        }
    }

    internal sealed class DiskFile : IFile
    {
        public DiskFile(string path)
        {
            Path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path); }
        }

        public string Path { get; private set; }

        public Task DeleteAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!File.Exists(Path))
            {
                throw new FileNotFoundException("File does not exist: " + Path);
            }

            File.Delete(Path);
            return Task.CompletedTask;
        }
    }

    internal sealed class DiskFolder : IFolder
    {
        public DiskFolder(string path)
        {
            Path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path); }
        }

        public string Path { get; private set; }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The name is not checked: a null name throws ArgumentNullException from Path.Combine,
            // and an empty one gives this folder's own path. PCLStorage instead rejects a null or
            // empty name with an argument exception before touching the disk.
            var path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            Directory.CreateDirectory(path);
            return Task.FromResult<IFolder>(new DiskFolder(path));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default(CancellationToken))
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(path))
            {
                File.WriteAllText(path, string.Empty);
            }

            return Task.FromResult<IFile>(new DiskFile(path));
        }

        /// <summary>Throws DirectoryNotFoundException when there is no such folder, as PCLStorage does.</summary>
        public Task<IFolder> GetFolderAsync(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            var path = System.IO.Path.Combine(Path, name);
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException("Directory does not exist: " + path);
            }

            return Task.FromResult<IFolder>(new DiskFolder(path));
        }

        /// <summary>Throws FileNotFoundException when there is no such file, as PCLStorage does.</summary>
        public Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            var path = System.IO.Path.Combine(Path, name);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("File does not exist: " + path);
            }

            return Task.FromResult<IFile>(new DiskFile(path));
        }
    }
}
