using System;

[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.133.12845")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The commit ID for the source used to build this assembly.
    /// </summary>
    internal const string GitCommitId = "c6110711d5496036cea694898a19d3bddf10aa4f";

    /// <summary>
    /// A representation of the build configuration (e.g. Release or Debug).
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    /// <summary>
    /// A version safe for use as a numeric version, NuGet package version, and filename.
    /// </summary>
    /// <example>1.2.3d456</example>
    internal const string AssemblyFileVersion = "4.0.238.50705";
    /// <summary>
    /// A representation of the complete version, which may be stored in a git repository.
    /// </summary>
    /// <example>1.2.3.456+gitsha1</example>
    internal const string AssemblyInformationalVersion = "4.0.238+c6110711d5";
    /// <summary>
    /// The assembly simple name.
    /// </summary>
    internal const string AssemblyName = "Aldavo.Labs.Clients.Traccar";
    /// <summary>
    /// The assembly title.
    /// </summary>
    internal const string AssemblyTitle = "Aldavo.Labs.Clients.Traccar";
    /// <summary>
    /// The assembly version.
    /// </summary>
    internal const string AssemblyVersion = "4.0.0.0";
    /// <summary>
    /// A value indicating whether the source used for the build is a officially released version (true) of the package or not (false).
    /// </summary>
    internal const bool IsPublicRelease = true;
    /// <summary>
    /// A value indicating whether the source used for the build is a prerelease version.
    /// </summary>
    internal const bool IsPrerelease = false;
    /// <summary>
    /// The root namespace of the assembly.
    /// </summary>
    internal const string RootNamespace = "Aldavo.Labs.Clients.Traccar";
    /// <summary>
    /// The date and time the source for this assembly was last committed to the Git repository.
    /// </summary>
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(638385848600000000L, System.DateTimeKind.Utc);
}
