/*
 * Requests and checks permission for local notifications, schedules one by id for a given time,
 * and clears them all. The repeat argument defaults to zero.
 */
using System;

namespace Lorvonia.Core.Interfaces
{
    public interface INotifications
    {
        string EnableNotificationsMessage { get; }
        void RequestLocalPermissions();
        bool AreLocalNotificationsEnabled();
        void LocalNotification(int notificationId, string title, string description, string returningData, DateTime notifyTime, int repeat = 0);
        void ClearAll();
    }
}
