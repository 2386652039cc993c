using System.Runtime.CompilerServices;

// The tests drive GoogleTracesManager, which is internal.
[assembly: InternalsVisibleTo("Tests")]
