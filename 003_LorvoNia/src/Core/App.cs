namespace Lorvonia.Core
{
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.IoC;
    using Cirrious.MvvmCross.ViewModels;

    using Lorvonia.Core.Interfaces;

    /// <summary>
    /// Defines the <see cref="App" />.
    /// </summary>
    public class App : MvxApplication
    {
        /// <summary>
        /// The CreateDefaultViewModelLocator.
        /// </summary>
        /// <returns>The <see cref="IMvxViewModelLocator"/>.</returns>
        protected override IMvxViewModelLocator CreateDefaultViewModelLocator()
        {
            // Swaps in the caching locator so that cacheable screens are reused.
            return new CacheableViewModelLocator();
        }

        /// <summary>
        /// The Initialize.
        /// </summary>
        public override void Initialize()
        {
            // Will register all types ending in "Service" as the interfaces they implement
            this.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();

            // Register the Cache
            Mvx.RegisterSingleton<MvxMultipleViewModelCache>(new MvxMultipleViewModelCache());
            // The cache must be registered before any view model loads, because
            // CacheableViewModelLocator resolves it on every cacheable load.
            this.RegisterAppStart(new LorvoniaAppStart());
        }
    }
}
