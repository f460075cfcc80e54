/*
 * Tests ServiceManager with RecordingService, a service that counts its load and unload callbacks.
 * The tests check that loading registers a service under its name and rejects a repeated name,
 * that lookups work by type and by name, and that unloading calls the hook once and removes the
 * service. xUnit creates a new test class instance for each test, so every test starts with an
 * empty manager and zeroed counters.
 */
using System;
using Xunit;

namespace EngineRoom.Services.Tests
{
    /// <summary>
    /// The counters show whether the manager actually called a hook, not just whether its
    /// collection changed.
    /// </summary>
    public class RecordingService : AbstractService
    {
        private string m_name;
        public int Loads;
        public int Unloads;

        public RecordingService(string name = null)
        {
            m_name = name;
        }

        /// <summary>
        /// Uses the base name when no name was given, which the by-type lookup test relies on.
        /// </summary>
        public override string ServiceName { get { return m_name ?? base.ServiceName; } }

        public override bool OnServiceLoad()
        {
            Loads++;
            return true;
        }

        public override bool OnServiceUnload()
        {
            Unloads++;
            return true;
        }
    }

    public class ServiceManagerTests
    {
        private ServiceManager m_manager = new ServiceManager();
        private RecordingService m_audio = new RecordingService("Audio");
        private RecordingService m_input = new RecordingService("Input");

        #region Methods

        [Fact]
        public void LoadServiceRegistersUnderItsNameAndRejectsADuplicate()
        {
            RecordingService duplicate = new RecordingService("Audio");
            m_manager.LoadService(m_audio);

            Assert.Same(m_audio, m_manager.GetService("Audio"));
            Assert.Equal(1, m_audio.Loads);
            // Loading a second service under the same name must throw ArgumentException before
            // that service's OnServiceLoad runs, so its Loads stays 0.
            Assert.Throws<ArgumentException>(() => m_manager.LoadService(duplicate));
            Assert.Equal(0, duplicate.Loads);
        }

        [Fact]
        public void GetServiceFindsByTypeAndByNameAndGivesNullForAMissingName()
        {
            RecordingService byType = new RecordingService();
            m_manager.LoadService(byType);
            m_manager.LoadService(m_input);

            Assert.Same(byType, m_manager.GetService<RecordingService>());
            Assert.Same(m_input, m_manager.GetService("Input"));
            Assert.Null(m_manager.GetService("Network"));
        }

        [Fact]
        public void UnloadServiceUnloadsAndRemovesOnlyALoadedService()
        {
            m_manager.LoadService(m_audio);

            m_manager.UnloadService(m_audio);
            // m_input was never loaded, so unloading it must do nothing, and its Unloads stays 0
            // rather than 1.
            m_manager.UnloadService(m_input);

            Assert.Equal(1, m_audio.Unloads);
            Assert.Null(m_manager.GetService("Audio"));
            Assert.Equal(0, m_input.Unloads);
        }

        [Fact]
        public void UnloadAllUnloadsEveryServiceAndEmptiesServices()
        {
            m_manager.LoadService(m_audio);
            m_manager.LoadService(m_input);

            m_manager.UnloadAll();

            Assert.Equal(1, m_audio.Unloads);
            Assert.Equal(1, m_input.Unloads);
            Assert.Empty(m_manager.Services);
        }

        [Fact]
        public void ServicesListsExactlyTheLoadedServices()
        {
            m_manager.LoadService(m_audio);
            m_manager.LoadService(m_input);
            m_manager.UnloadService(m_audio);

            // Equal compares the sequences by order and content, so after loading two services and
            // unloading Audio, only Input may remain.
            Assert.Equal(new IService[] { m_input }, m_manager.Services);
        }

        #endregion
    }
}
