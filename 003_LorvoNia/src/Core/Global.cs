namespace Lorvonia.Core
{
    /// <summary>
    /// Values shared by every screen.
    /// </summary>
    public static class Global
    {
        // The name the health screens put into their titles, as DalroLiaTrackingViewModel does.
        public const string appName = "Riverside Transit";
    }
}
