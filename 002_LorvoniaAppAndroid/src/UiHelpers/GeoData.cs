using Lorvonia.Core.Interfaces;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// The device's position, read once the user has logged in; it stays at 0,0 until a fix is known.
	/// </summary>
	public class GeoData : IGeoData
	{
		public double latitude { get; set; }

		public double longitude { get; set; }

		public async void InitialiseGeoLocator()
		{
			try
			{
				var location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
				if (location != null)
				{
					latitude = location.Latitude;
					longitude = location.Longitude;
				}
			}
			catch
			{
				// No permission or no location service leaves the last known position.
			}
		}
	}
}
