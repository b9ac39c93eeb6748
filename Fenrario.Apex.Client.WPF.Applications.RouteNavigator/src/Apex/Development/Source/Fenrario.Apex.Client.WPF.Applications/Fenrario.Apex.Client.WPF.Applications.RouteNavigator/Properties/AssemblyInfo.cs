using System.Reflection;
using Fenrario.Base.SystemExtensions;

// What the application tells of itself (IApplicationInfo): its title, product, copyright and build type.
[assembly: AssemblyTitle("Route Navigator")]
[assembly: AssemblyProduct("Fenrario Apex")]
[assembly: AssemblyCopyright("Copyright © Fenrario")]
[assembly: AssemblyBuildType("Production")]
