/*
 * Requests an app review and reports whether user permission is required.
 */
namespace Lorvonia.Core.Interfaces
{
    public interface IAppRating
    {
        bool RequiresUserPermission();
        void RequestReview();
    }
}
