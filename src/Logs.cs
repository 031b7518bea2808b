/*
 * Sends plugin messages to one log source named after the plugin.
 */
using BepInEx.Logging;

namespace Solrelix.MapperTracker
{
    internal static class Logs
    {
        private static ManualLogSource log = Logger.CreateLogSource(PluginInfo.PLUGIN_NAME);

        public static void LogMessage(object data) => log.LogMessage(data);
    }
}
