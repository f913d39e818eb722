// The test project reads the program's internal state (Utils).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
