namespace Lorvonia.Core.Interfaces
{
    /// <summary>
    /// Marks a view model that CacheableViewModelLocator keeps and reuses on every later show.
    /// </summary>
    public interface ICacheableViewModel
    {
    }
}
