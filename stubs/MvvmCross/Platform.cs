// Stand-in for MvvmCross 5.x MvvmCross.Platform (package not served here): the IoC entry point Mvx and
// the trace interface, with the members that the Elravo app calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Platform
{
    /// <summary>Process-wide IoC container: registrations by interface, constructor injection on resolve.</summary>
    public static class Mvx
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public static void RegisterType<TInterface, TType>() where TType : class, TInterface
        {
            lock (_lock) { _factories[typeof(TInterface)] = () => IocConstruct(typeof(TType)); }
        }

        public static void RegisterSingleton<TInterface>(TInterface instance)
        {
            lock (_lock) { _factories[typeof(TInterface)] = () => instance; }
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TType : class, TInterface
        {
            var lazy = new Lazy<object>(() => IocConstruct(typeof(TType)));
            lock (_lock) { _factories[typeof(TInterface)] = () => lazy.Value; }
        }

        public static bool CanResolve<T>()
        {
            lock (_lock) { return _factories.ContainsKey(typeof(T)); }
        }

        public static T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public static object Resolve(Type type)
        {
            Func<object> factory;
            lock (_lock)
            {
                if (!_factories.TryGetValue(type, out factory))
                {
                    // An unregistered type throws InvalidOperationException in this stub, where
                    // MvvmCross throws its own MvxIoCResolveException.
                    throw new InvalidOperationException("No registration for " + type.FullName);
                }
            }
            return factory();
        }

        /// <summary>Creates a type with the public constructor whose parameters can all be resolved.</summary>
        public static object IocConstruct(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                bool resolvable;
                lock (_lock) { resolvable = parameters.All(p => _factories.ContainsKey(p.ParameterType)); }
                if (resolvable)
                {
                    return ctor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
                }
            }
            throw new InvalidOperationException("Cannot construct " + type.FullName);
        }
    }
}

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error,
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }
}
