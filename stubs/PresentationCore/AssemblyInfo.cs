// Stand-in for WPF's PresentationCore: the identity 003 references (version 4.0.0.0).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
