using System.Runtime.CompilerServices;

// App.csproj turns GenerateAssemblyInfo off, which also drops its InternalsVisibleTo item; the
// tests reach the program's internal types through this.
[assembly: InternalsVisibleTo("App.Tests")]
