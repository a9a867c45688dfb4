using System;
using System.Collections.Generic;

namespace Elravo.Common.DI
{
    /// <summary>
    /// The application's registry of implementations: an interface is registered with the class that
    /// implements it, and each Resolve creates a new instance of that class.
    /// </summary>
    public static class RDI
    {
        private static readonly Dictionary<Type, Type> _types = new Dictionary<Type, Type>();

        public static void RegisterType<TInterface, TType>() where TType : class, TInterface, new()
        {
            lock (_types)
            {
                _types[typeof(TInterface)] = typeof(TType);
            }
        }

        public static TInterface Resolve<TInterface>()
        {
            Type type;
            lock (_types)
            {
                if (!_types.TryGetValue(typeof(TInterface), out type))
                {
                    throw new InvalidOperationException(typeof(TInterface).FullName + " is not registered.");
                }
            }
            return (TInterface)Activator.CreateInstance(type);
        }
    }
}
