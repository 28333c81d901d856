/*
 * Subclasses AssemblyLoadContext without adding members, so instances behave like the base class.
 */
using System.Runtime.Loader;

namespace SharedCringe.Loader;

public class DerivedAssemblyLoadContext : AssemblyLoadContext
{
}
