/*
 * A service locator over a dictionary from service type to instance, as the calling app would set
 * up with ServiceLocator.SetLocatorProvider.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class DictionaryServiceLocator : ServiceLocatorImplBase
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public void Register<T>(T service)
        {
            _services[typeof(T)] = service;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _services[serviceType];
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            object service;
            return _services.TryGetValue(serviceType, out service) ? new[] { service } : new object[0];
        }
    }
}
