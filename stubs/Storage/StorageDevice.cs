// Stands in for XNA 4.0's Microsoft.Xna.Framework.Storage (dropped by MonoGame):
// one storage device whose containers are folders under Documents/SavedGames. As in XNA, only one
// container is open at a time: another can't be opened until it is disposed.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        static readonly StorageDevice device = new StorageDevice();
        internal StorageContainer openContainer;

        public bool IsConnected
        {
            // Always true in this stub; in XNA it reports whether the device is still connected.
            get { return true; }
        }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            return new CompletedResult(device, callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            if (openContainer != null)
                throw new InvalidOperationException("A container is already open; dispose it before opening another.");
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify);
            string path = Path.Combine(documents, "SavedGames", displayName);
            Directory.CreateDirectory(path);
            openContainer = new StorageContainer(this, path);
            return new CompletedResult(openContainer, callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedResult)result).Value;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly StorageDevice device;
        readonly string path;

        internal StorageContainer(StorageDevice device, string path)
        {
            this.device = device;
            this.path = path;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(path, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(path, file));
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(path, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return File.Open(Path.Combine(path, file), mode);
        }

        public void Dispose()
        {
            if (device.openContainer == this)
                device.openContainer = null;
        }
    }

    // An operation that has already finished when it is handed out.
    sealed class CompletedResult : IAsyncResult
    {
        public readonly object Value;
        readonly object state;
        readonly ManualResetEvent handle = new ManualResetEvent(true);

        public CompletedResult(object value, AsyncCallback callback, object state)
        {
            Value = value;
            this.state = state;
            if (callback != null)
                callback(this);
        }

        public object AsyncState { get { return state; } }
        public WaitHandle AsyncWaitHandle { get { return handle; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }
    }
}
