// Stands in for PCLStorage: real folders and files under the app's Personal folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    /// <summary>
    /// Only two of the library's collision options exist here; PCLStorage also has
    /// GenerateUniqueName and FailIfExists.
    /// </summary>
    public enum CreationCollisionOption { OpenIfExists, ReplaceExisting }

    public enum ExistenceCheckResult { NotFound, FileExists, FolderExists }

    public enum FileAccess { Read, ReadAndWrite }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public interface IFolder
    {
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);
        Task<ExistenceCheckResult> CheckExistsAsync(string name);
        Task<IFile> GetFileAsync(string name);
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
    }

    public interface IFile
    {
        Task<Stream> OpenAsync(FileAccess fileAccess);
        Task DeleteAsync();
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new LocalFileSystem();

        class LocalFileSystem : IFileSystem
        {
            public IFolder LocalStorage => new Folder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }
    }

    class Folder : IFolder
    {
        readonly string path;

        public Folder(string path) { this.path = path; }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option)
        {
            string target = Path.Combine(path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(target))
                Directory.Delete(target, true);
            Directory.CreateDirectory(target);
            return Task.FromResult<IFolder>(new Folder(target));
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name)
        {
            string target = Path.Combine(path, name);
            if (File.Exists(target))
                return Task.FromResult(ExistenceCheckResult.FileExists);
            return Task.FromResult(Directory.Exists(target) ? ExistenceCheckResult.FolderExists : ExistenceCheckResult.NotFound);
        }

        public Task<IFile> GetFileAsync(string name)
        {
            string target = Path.Combine(path, name);
            if (!File.Exists(target))
                throw new FileNotFoundException("File not found", target);
            return Task.FromResult<IFile>(new LocalFile(target));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            string target = Path.Combine(path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(target))
                File.Create(target).Dispose();
            return Task.FromResult<IFile>(new LocalFile(target));
        }
    }

    class LocalFile : IFile
    {
        readonly string path;

        public LocalFile(string path) { this.path = path; }

        public Task<Stream> OpenAsync(FileAccess fileAccess)
        {
            Stream stream = fileAccess == FileAccess.Read
                ? File.OpenRead(path)
                : File.Open(path, FileMode.Open, System.IO.FileAccess.ReadWrite);
            return Task.FromResult(stream);
        }

        public Task DeleteAsync()
        {
            File.Delete(path);
            return Task.CompletedTask;
        }
    }
}
