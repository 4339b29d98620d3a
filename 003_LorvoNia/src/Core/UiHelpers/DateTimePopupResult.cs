using System;

namespace Lorvonia.Core.UiHelpers
{
    /// <summary>
    /// What the date or time popup returns: DateTimeSet is false when the user cancelled.
    /// </summary>
    public class DateTimePopupResult
    {
        public bool DateTimeSet { get; set; }
        public DateTime SelectedDateTime { get; set; }
    }
}
