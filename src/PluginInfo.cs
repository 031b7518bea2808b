/*
 * Holds the name, GUID and version passed to the BepInPlugin attribute; the GUID also identifies
 * the Harmony instance that applies the patches.
 */
namespace Solrelix.MapperTracker
{
    internal static class PluginInfo
    {
        public const string VERSION = "1.1.0";
        public const string AUTHOR = "ExampleAuthor";
        public const string PLUGIN_NAME = "MapperTracker";
        public const string SPECIAL_ACKNOWLEDGEMENT = "ExampleContributor";
        public const string PLUGIN_GUID = "Solrelix.MapperTracker";
    }
}
