using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SkeletonWorkflow")]
[assembly: AssemblyDescription("Sample workflow: login, worklists, reporting, visuals and behavior")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// The tests reach the internal workflow classes and settings.
[assembly: InternalsVisibleTo("Tests")]
