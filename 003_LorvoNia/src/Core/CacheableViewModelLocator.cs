namespace Lorvonia.Core
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;

    using Cirrious.CrossCore;
    using Cirrious.CrossCore.Exceptions;
    using Cirrious.MvvmCross.ViewModels;

    using Lorvonia.Core.Interfaces;

    /// <summary>
    /// Defines the <see cref="MvxMultipleViewModelCache" />.
    /// </summary>
    public class MvxMultipleViewModelCache
    {
        /// <summary>
        /// Defines the _currentViewModels.
        /// </summary>
        private ConcurrentDictionary<Type, IMvxViewModel> _currentViewModels;

        /// <summary>
        /// Gets the CurrentViewModels.
        /// </summary>
        private ConcurrentDictionary<Type, IMvxViewModel> CurrentViewModels
        {
            // The dictionary is created lazily; two threads racing here could each make one and
            // one would be lost.
            get
            {
                return this._currentViewModels ?? (this._currentViewModels = new ConcurrentDictionary<Type, IMvxViewModel>());
            }
        }

        /// <summary>
        /// The Cache.
        /// </summary>
        /// <param name="toCache">The toCache<see cref="IMvxViewModel"/>.</param>
        public void Cache(IMvxViewModel toCache)
        {
            // A null view model is ignored, which lets Load pass its result through unchecked.
            if (toCache == null)
            {
                return;
            }

            // The key is the runtime type, so only one instance per type is kept.
            var key = toCache.GetType();
            // When the type is already cached, the first instance stays and this one is dropped.
            if (!this.CurrentViewModels.ContainsKey(key))
            {
                this.CurrentViewModels.TryAdd(key, toCache);
            }
        }

        /// <summary>
        /// The GetAndClear.
        /// </summary>
        /// <param name="viewModelType">The viewModelType<see cref="Type"/>.</param>
        /// <returns>The <see cref="IMvxViewModel"/>.</returns>
        public IMvxViewModel GetAndClear(Type viewModelType)
        {
            // A null type gives null rather than an exception.
            if (viewModelType == null)
            {
                return null;
            }

            // Removing the entry means a cached instance is handed out once only.
            IMvxViewModel viewModel;
            this.CurrentViewModels.TryRemove(viewModelType, out viewModel);
            return viewModel;
        }

        /// <summary>
        /// The GetAndClear.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <returns>The <see cref="T"/>.</returns>
        public T GetAndClear<T>()
            where T : IMvxViewModel
        {
            // When nothing is cached, this returns null, or default(T) for a value-type T.
            return (T)this.GetAndClear(typeof(T));
        }
    }

    /// <summary>
    /// Defines the <see cref="CacheableViewModelLocator" />.
    /// </summary>
    public class CacheableViewModelLocator : MvxDefaultViewModelLocator
    {
        /// <summary>
        /// The Load.
        /// </summary>
        /// <param name="viewModelType">The viewModelType<see cref="Type"/>.</param>
        /// <param name="parameterValues">The parameterValues<see cref="IMvxBundle"/>.</param>
        /// <param name="savedState">The savedState<see cref="IMvxBundle"/>.</param>
        /// <returns>The <see cref="IMvxViewModel"/>.</returns>
        public override IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState)
        {
            // Only view models marked ICacheableViewModel take part in caching.
            if (viewModelType.GetInterfaces().Any(x => x == typeof(ICacheableViewModel)))
            {
                // Retrieve the MvxMultipleViewModelCache
                var cache = Mvx.GetSingleton<MvxMultipleViewModelCache>();

                // Try to retrieve the desired ViewModel
                var viewModel = cache.GetAndClear(viewModelType);

                // If we do not have a cached ViewModel of the desired type, then we will load one, otherwise we will return the cached ViewModel
                if (viewModel == null)
                {
                    // A reused instance skips base.Load, so it gets none of the new parameters or
                    // saved state.
                    viewModel = base.Load(viewModelType, parameterValues, savedState);
                }

                // After retrieving/loading the ViewModel, we will store it into the cache
                cache.Cache(viewModel);

                // The instance is cached again before being returned, so the next Load of this
                // type reuses it.
                return viewModel;
            }

            return base.Load(viewModelType, parameterValues, savedState);
        }
    }
}
