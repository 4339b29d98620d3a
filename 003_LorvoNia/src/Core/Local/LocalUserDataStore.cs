/*
 * Keeps the time of the last app-rating request, starting at a fixed early date until set.
 */
using System;

namespace Lorvonia.Core.Local
{
    public class LocalUserDataStore
    {
        public DateTime LastAppRatingRequest { get; set; }

        public LocalUserDataStore()
        {
            LastAppRatingRequest = new DateTime(1900, 01, 01);
        }

    }
}
