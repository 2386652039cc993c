using System.Runtime.CompilerServices;

// The tests call the API call class (internal) directly.
[assembly: InternalsVisibleTo("Tests")]
