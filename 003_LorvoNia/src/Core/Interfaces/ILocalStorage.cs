/*
 * Creates, reads and deletes named files asynchronously; create and delete report success as a
 * bool.
 */
using System.Threading.Tasks;

namespace Lorvonia.Core.Interfaces
{
    public interface ILocalStorage
    {
        Task<bool> CreateFileWithData(string filename, string data);
        Task<string> ReadDataFromFile(string filename);
        Task<bool> DeleteFile(string filename);
    }
}
