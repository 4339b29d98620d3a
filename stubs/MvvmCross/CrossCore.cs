// Stand-in: small working replacement of the MvvmCross 3.5 CrossCore members the app calls
// (the Mvx IoC container, type registration by convention, exceptions, plug-in bootstraps).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message) : base(message) { }

        public MvxException(string message, params object[] args) : base(string.Format(message, args)) { }

        public MvxException(Exception innerException, string message) : base(message, innerException) { }
    }
}

namespace Cirrious.CrossCore.IoC
{
    /// <summary>The container behind the static Mvx calls: singletons (eager or lazy) and dynamic types.</summary>
    public class MvxSimpleIoCContainer
    {
        private readonly ConcurrentDictionary<Type, Func<object>> _singletons = new ConcurrentDictionary<Type, Func<object>>();
        private readonly ConcurrentDictionary<Type, Type> _types = new ConcurrentDictionary<Type, Type>();

        public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();

        /// <summary>Starts an empty container, as each app start does.</summary>
        public static MvxSimpleIoCContainer Initialize()
        {
            return Instance = new MvxSimpleIoCContainer();
        }

        public void RegisterSingleton(Type type, object instance)
        {
            _singletons[type] = () => instance;
        }

        public void RegisterSingleton(Type type, Func<object> constructor)
        {
            var lazy = new Lazy<object>(constructor, true);
            _singletons[type] = () => lazy.Value;
        }

        public void RegisterType(Type from, Type to)
        {
            _types[from] = to;
        }

        public bool CanResolve(Type type)
        {
            return _singletons.ContainsKey(type) || _types.ContainsKey(type);
        }

        public object GetSingleton(Type type)
        {
            Func<object> get;
            if (!_singletons.TryGetValue(type, out get))
            {
                throw new MvxException("No singleton registered for {0}", type.FullName);
            }

            return get();
        }

        /// <summary>
        /// Dynamic types are looked up before singletons, so a type registered both ways is always
        /// built anew, whichever registration came last. The library's container keeps one
        /// registration per type, and the last one wins.
        /// </summary>
        public object Resolve(Type type)
        {
            Type to;
            if (_types.TryGetValue(type, out to))
            {
                return IocConstruct(to);
            }

            return GetSingleton(type);
        }

        /// <summary>Builds a type through its first public constructor, resolving each parameter.</summary>
        public object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault();
            if (constructor == null)
            {
                throw new MvxException("No public constructor for {0}", type.FullName);
            }

            var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }
    }

    public class ServiceTypeAndImplementationTypePair
    {
        public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
        {
            ServiceTypes = serviceTypes;
            ImplementationType = implementationType;
        }

        public List<Type> ServiceTypes { get; private set; }

        public Type ImplementationType { get; private set; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
        {
            return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition
                                                  && t.GetConstructors(BindingFlags.Instance | BindingFlags.Public).Any());
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
        {
            return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
        }

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
        }

        /// <summary>One lazily built instance per implementation, shared by all of its interfaces.</summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                if (!pair.ServiceTypes.Any())
                {
                    continue;
                }

                var implementation = pair.ImplementationType;
                var lazy = new Lazy<object>(() => Mvx.IocConstruct(implementation), true);
                foreach (var serviceType in pair.ServiceTypes)
                {
                    MvxSimpleIoCContainer.Instance.RegisterSingleton(serviceType, () => lazy.Value);
                }
            }
        }
    }
}

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        public static T Resolve<T>() where T : class
        {
            return (T)MvxSimpleIoCContainer.Instance.Resolve(typeof(T));
        }

        public static T GetSingleton<T>() where T : class
        {
            return (T)MvxSimpleIoCContainer.Instance.GetSingleton(typeof(T));
        }

        public static bool CanResolve<T>() where T : class
        {
            return MvxSimpleIoCContainer.Instance.CanResolve(typeof(T));
        }

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(TInterface), instance);
        }

        public static void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(TInterface), () => constructor());
        }

        public static object IocConstruct(Type type)
        {
            return MvxSimpleIoCContainer.Instance.IocConstruct(type);
        }
    }
}

namespace Cirrious.CrossCore.Core
{
    /// <summary>Runs an action on the UI thread; the platform registers it.</summary>
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }
}

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    /// <summary>A bootstrap step that loads one plug-in at start-up.</summary>
    public class MvxPluginBootstrapAction<TPlugin> : IMvxBootstrapAction where TPlugin : IMvxPluginLoader, new()
    {
        public virtual void Run()
        {
            // This stub calls the loader directly. The library's action instead asks the
            // registered IMvxPluginManager to load the plug-in.
            new TPlugin().EnsureLoaded();
        }
    }
}

namespace Cirrious.CrossCore.Platform
{
    using Cirrious.CrossCore.Plugins;

    /// <summary>Finds every bootstrap action in an assembly and runs it.</summary>
    public class MvxBootstrapRunner
    {
        public virtual void Run(Assembly assembly)
        {
            // An action that throws stops the whole start-up here. The library's runner catches
            // the failure, logs a warning and goes on with the next action.
            foreach (var type in assembly.CreatableTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t)))
            {
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
            }
        }
    }
}
