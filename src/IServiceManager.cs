/*
 * Contract for a registry that loads, finds by type, enumerates and unloads services, singly or
 * all together.
 */
using System.Collections.Generic;

namespace EngineRoom.Services
{
    public interface IServiceManager
    {
        #region Methods

        T GetService<T>();
        void LoadService(IService service);
        void UnloadService(IService service);
        void UnloadAll();
        #endregion

        IEnumerable<IService> Services { get; }
    }
}
