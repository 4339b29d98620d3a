namespace Lorvonia.Core
{
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.IoC;
    using Cirrious.MvvmCross.ViewModels;

    using Lorvonia.Core.Enums;
    using Lorvonia.Core.Interfaces;

    /// <summary>
    /// Defines the <see cref="LorvoniaAppStart" />.
    /// </summary>
    public class LorvoniaAppStart : MvxNavigatingObject, IMvxAppStart
    {
        /// <summary>
        /// The Start.
        /// </summary>
        /// <param name="hint">The hint<see cref="object"/>.</param>
        public void Start(object hint = null)
        {
            // Opens the Initialise view first; -1 is passed with Undefined as the previous view.
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.Initialise, SlideMode.Normal, MainViews.Undefined, -1);
        }
    }
}
