// The test project reads the program's internal state (Utils).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
// Mainte (the maintenance tool) uses TalnoNex's Utils by name.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mainte")]
