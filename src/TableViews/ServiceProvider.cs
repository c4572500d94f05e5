/*
 * Type-keyed registry that stores one service object per type and returns it by that type, or the
 * default value when nothing is registered for it.
 */
using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.TableViews
{
    public class ServiceProvider : IServiceProvider
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public TService GetService<TService>()
        {
            object service;
            this._services.TryGetValue(typeof(TService), out service);

            return (TService)service;
        }

        /// <summary>
        /// Null is accepted; a non-null service must be an instance of type, and registering the
        /// same type twice throws from Dictionary.Add.
        /// </summary>
        public void RegisterService(Type type, object service)
        {
            if (service != null && !type.IsInstanceOfType(service))
            {
                throw new InvalidOperationException("Unexpected service type");
            }

            this._services.Add(type, service);
        }

        public void RegisterService<TService>(TService service)
        {
            this._services.Add(typeof(TService), service);
        }
    }
}
