/*
 * LaunchView needs only the target view; slide mode, calling view and mode default to Normal,
 * Undefined and -1. CallingView and Mode are also kept as settable state, beside sign-out, map,
 * colour and local-time calls.
 */
using System;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.Interfaces
{
    public interface IPresenter
    {
        MainViews CallingView { get; set; }

        int Mode { get; set; }

        void LaunchView(MainViews mainView, SlideMode slideMode = SlideMode.Normal, MainViews callingView = MainViews.Undefined, int mode = -1);

        void Signout();

        void LaunchMap(double latitude, double longitude);

        string GetBackgroundColourHex();
        DateTime GetLocalDateTime();
    }
}
