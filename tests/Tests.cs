/*
 * Tests that a plugin's game-facing Init passes its argument on to the context-typed Init, and
 * that a resolver wrapping a load context finds assemblies loaded into it by simple name.
 */
using CringePlugins.Abstractions;
using CringePlugins.Loader;
using CringePlugins.Utils;
using dnlib.DotNet;
using Microsoft.Extensions.DependencyInjection;
using SharedCringe.Loader;
using VRage.Plugins;
using Xunit;

namespace Tests;

public class Tests
{
    class Context : IPluginContext { }

    class Plugin : IPluginWithServices
    {
        public IPluginContext Context;
        public static void RegisterServices(IServiceCollection services) { }
        public void Init(IPluginContext context) => Context = context;
    }

    [Fact]
    public void GameInitHandsThePluginItsContext()
    {
        var plugin = new Plugin();
        var context = new Context();
        ((IPlugin)plugin).Init(context);
        Assert.Same(context, plugin.Context);
    }

    [Fact]
    public void ResolverFindsAssembliesThroughTheLoadContext()
    {
        var path = typeof(Tests).Assembly.Location;
        var loadContext = new DerivedAssemblyLoadContext();
        loadContext.LoadFromAssemblyPath(path);
        var resolver = new LoadContextAssemblyResolver(loadContext);
        var found = resolver.Resolve(new AssemblyNameInfo("Tests"), null);
        Assert.Equal(path, found.ManifestModule.Location);
        // A name never loaded into the context yields null rather than an exception.
        Assert.Null(resolver.Resolve(new AssemblyNameInfo("NoSuchAssembly"), null));
    }
}
