/*
 * Keeps loaded services in a dictionary keyed by ServiceName. Loading adds the service and then
 * runs its load hook, lookup by type uses the type's full name, and unloading runs the hook before
 * removing the service.
 */
using System.Collections.Generic;

namespace EngineRoom.Services
{
    public class ServiceManager : IServiceManager
    {
        private Dictionary<string, IService> m_services = new Dictionary<string, IService>();

        #region Methods

        public IService GetService(string serviceName)
        {
            IService service = null;
            if (m_services.TryGetValue(serviceName, out service))
                return service;

            return null;
        }

        public T GetService<T>()
        {
            // Matches only services named by T's full name, and a miss returns null.
            return (T)GetService(typeof(T).FullName);
        }

        public void LoadService(IService service)
        {
            // Add throws if the name is already registered, and a false load hook removes the
            // entry again.
            m_services.Add(service.ServiceName, service);
            if (!service.OnServiceLoad())
                m_services.Remove(service.ServiceName);
        }

        public void UnloadService(IService service)
        {
            if (!m_services.ContainsKey(service.ServiceName))
                return;

            service.OnServiceUnload();
            m_services.Remove(service.ServiceName);
        }

        public void UnloadAll()
        {
            // Copied first because UnloadService removes entries, which would break enumeration
            // over the live dictionary values.
            List<IService> serviceList = new List<IService>(this.Services);

            //Unload each.
            foreach (IService service in serviceList)
                UnloadService(service);
        }

        #endregion

        public IEnumerable<IService> Services { get { return m_services.Values; } }
    }
}
