// Stand-in for the game's (Space Engineers) VRage.Plugins.IPlugin.
namespace VRage.Plugins;

/// <summary>
/// Lacks the game's Update method and IDisposable base.
/// </summary>
public interface IPlugin
{
    void Init(object gameInstance);
}
