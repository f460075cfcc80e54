/*
 * Default service base whose load and unload hooks simply report success.
 */
namespace EngineRoom.Services
{
    public class AbstractService : IService
    {
        /// <summary>
        /// The runtime type's full name, which is what GetService&lt;T&gt; looks up.
        /// </summary>
        public virtual string ServiceName { get { return GetType().FullName; } }

        public virtual bool OnServiceLoad() 
        { 
            return true; 
        }

        public virtual bool OnServiceUnload() 
        { 
            return true; 
        }
    }
}
