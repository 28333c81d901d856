/*
 * Extends dnlib's assembly search so that, after the default candidates, a reference is also
 * resolved through a runtime load context and the loaded assembly's file path is offered.
 */
using dnlib.DotNet;
using dnlib.DotNet.Writer;
using SharedCringe.Loader;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Loader;

namespace CringePlugins.Utils;

internal sealed class LoadContextAssemblyResolver : AssemblyResolver
{
    private DerivedAssemblyLoadContext _loadContext;
    public LoadContextAssemblyResolver(DerivedAssemblyLoadContext loadContext)
    {
        _loadContext = loadContext;
    }

    protected override IEnumerable<string> PostFindAssemblies(IAssembly assembly, ModuleDef sourceModule, bool matchExactly)
    {
        // Base candidates come first.
        foreach (var s in base.PostFindAssemblies(assembly, sourceModule, matchExactly))
            yield return s;

        Assembly asm;
        try
        {
            // Built from the simple name only, so version and culture are ignored regardless of
            // matchExactly.
            asm = _loadContext.LoadFromAssemblyName(new AssemblyName(assembly.Name));
        }
        catch (Exception)
        {
            yield break;
        }

        var loc = asm.Location;
        // Assemblies loaded from memory report an empty Location and yield nothing.
        if (loc != null && loc.Length > 0)
            yield return loc;
    }
}
