/*
 * Keeps text files, one per name, under a "localstorage" subfolder of the PCLStorage local storage
 * folder. Writing creates the subfolder if needed and overwrites the file. Reading and deleting
 * only look the subfolder up and never create it. Each method catches every exception and reports
 * it as false or an empty string instead of throwing.
 */
using Lorvonia.Core.Interfaces;
using PCLStorage;
using System;
using System.Threading.Tasks;

namespace Lorvonia.AppAndroid.UiHelpers
{
    public class LocalStorage : ILocalStorage
    {
        public async Task<bool> CreateFileWithData(string filename, string data)
        {
            bool result = false;

            try
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                // Opens the subfolder if it exists and otherwise creates it, blocking on the
                // result.
                var folder = rootFolder.CreateFolderAsync("localstorage", CreationCollisionOption.OpenIfExists).Result;
                // ReplaceExisting discards any earlier content stored under this name.
                var file = folder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting).Result;
                await file.WriteAllTextAsync(data);

                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        public async Task<string> ReadDataFromFile(string filename)
        {
            // Callers cannot tell apart a missing file, a failed read and a file that is really
            // empty, since all three give an empty string.
            string result = string.Empty;

            try
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                var folder = await rootFolder.GetFolderAsync("localstorage");
                if (folder != null)
                {
                    var file = await folder.GetFileAsync(filename);
                    if (file != null)
                    {
                        result = await file.ReadAllTextAsync();
                    }
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        public async Task<bool> DeleteFile(string filename)
        {
            bool result = false;

            try
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                var folder = await rootFolder.GetFolderAsync("localstorage");
                if (folder != null)
                {
                    var file = await folder.GetFileAsync(filename);
                    if (file != null)
                    {
                        await file.DeleteAsync();
                    }
                    // Set once the folder is found, even when no file came back to delete.
                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }
}
