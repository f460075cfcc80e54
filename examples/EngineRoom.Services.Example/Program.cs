/*
 * Shows the service manager's lifecycle: two services are loaded, looked up by type and by name,
 * and listed. Input is then unloaded alone, and everything else is unloaded together.
 */
using System;

namespace EngineRoom.Services.Example
{
    public class AudioService : AbstractService
    {
        public override bool OnServiceLoad()
        {
            Console.WriteLine("Loaded " + ServiceName);
            return true;
        }

        public override bool OnServiceUnload()
        {
            Console.WriteLine("Unloaded " + ServiceName);
            return true;
        }
    }

    /// <summary>
    /// Keeps AudioService's logging hooks and changes only the name, so its messages read "Loaded
    /// Input" and "Unloaded Input".
    /// </summary>
    public class InputService : AudioService
    {
        public override string ServiceName { get { return "Input"; } }
    }

    public static class Program
    {
        public static void Main()
        {
            ServiceManager manager = new ServiceManager();
            manager.LoadService(new AudioService());
            manager.LoadService(new InputService());

            Console.WriteLine("By type: " + manager.GetService<AudioService>().ServiceName);
            Console.WriteLine("By name: " + manager.GetService("Input").ServiceName);

            foreach (IService service in manager.Services)
                Console.WriteLine("Service: " + service.ServiceName);

            // Input is unloaded first, so UnloadAll handles only what is still loaded.
            manager.UnloadService(manager.GetService("Input"));
            Console.WriteLine("Unloading all");
            manager.UnloadAll();
        }
    }
}
