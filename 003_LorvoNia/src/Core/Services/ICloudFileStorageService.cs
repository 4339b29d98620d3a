/*
 * Uploads a byte array with its metadata and returns a string.
 */
namespace Lorvonia.Core.Services
{
    public interface ICloudFileStorageService
    {
        string UploadFile(byte[] file, CloudFileStorageMetaData metaData);
    }
}
