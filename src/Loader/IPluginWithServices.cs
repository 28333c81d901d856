using CringePlugins.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using VRage.Plugins;

namespace CringePlugins.Loader;

public interface IPluginWithServices : IPlugin
{
    /// <summary>
    /// Forwards the game's untyped Init call by casting to IPluginContext, so any other argument
    /// throws InvalidCastException.
    /// </summary>
    void IPlugin.Init(object gameInstance) => Init((IPluginContext)gameInstance);
    void Init(IPluginContext context);
    /// <summary>
    /// Static abstract, so only callable through a type parameter constrained to this interface.
    /// </summary>
    static abstract void RegisterServices(IServiceCollection services);
}
