// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;

namespace AutoUpdaterDotNET
{
    public delegate void ApplicationExitEventHandler();

    public static class AutoUpdater
    {
        public static string AppTitle;
        public static IPersistenceProvider PersistenceProvider;
        public static bool Synchronous;
        public static void Start(string appCast) => throw new NotImplementedException();
        public static event ApplicationExitEventHandler ApplicationExitEvent;
    }

    public interface IPersistenceProvider
    {
    }

    public partial class JsonFilePersistenceProvider : IPersistenceProvider
    {
        public JsonFilePersistenceProvider(string filePath) { }
    }
}
