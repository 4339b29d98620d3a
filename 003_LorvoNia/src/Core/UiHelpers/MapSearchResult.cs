namespace Lorvonia.Core.UiHelpers
{
    /// <summary>
    /// The place picked on the map, handed to IUserProfileStore.MapCallBack.
    /// </summary>
    public class MapSearchResult
    {
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
