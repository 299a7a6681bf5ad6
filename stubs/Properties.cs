// Lets the tests read the state the stand-in keeps for the engine.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
