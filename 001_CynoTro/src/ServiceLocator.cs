using System;
using System.Collections.Generic;

namespace CynoTro.Share
{
    /// <summary>
    /// Hands out one shared instance of each registered service, made on first use, so the stores keep
    /// what they last fetched for every view model.
    /// </summary>
    public class ServiceLocator
    {
        public static ServiceLocator Instance { get; } = new ServiceLocator();

        readonly Dictionary<Type, Lazy<object>> services = new Dictionary<Type, Lazy<object>>();

        public void Register<TInterface, TImplementation>() where TImplementation : new()
        {
            services[typeof(TInterface)] = new Lazy<object>(() => new TImplementation());
        }

        public T Get<T>() => (T)services[typeof(T)].Value;
    }
}
