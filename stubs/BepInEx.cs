// Stand-in for BepInEx: the plugin attribute and base class.
namespace BepInEx;

public class BepInPlugin(string GUID, string Name, string Version) : System.Attribute
{
    /// <summary>
    /// Version stays a string here; BepInEx parses it into a System.Version.
    /// </summary>
    public readonly string GUID = GUID, Name = Name, Version = Version;
}

public abstract class BaseUnityPlugin { }
