/*
 * Gives the opening and closing times for one day of the week, each as a full DateTime.
 */
namespace LorvoNia.Common.DomainEntities.Parking
{
    using System;

    public class LocationTimings
    {
        public DayOfWeek DayOfWeek { get; set; }

        public DateTime OpeningTime { get; set; }

        public DateTime ClosingTime { get; set; }

    }
}
