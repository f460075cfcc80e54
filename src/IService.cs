/*
 * Contract for services that a manager registers by name and notifies.
 */
namespace EngineRoom.Services
{
    public interface IService
    {
        string ServiceName { get; }
        bool OnServiceLoad();
        bool OnServiceUnload();
    }
}
