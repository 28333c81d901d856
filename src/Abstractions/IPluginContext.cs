/*
 * Declares an empty interface that plugin context objects implement.
 */
namespace CringePlugins.Abstractions;

public interface IPluginContext
{
}
