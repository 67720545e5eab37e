// The tests reach the game's internal classes (EffectState, CombatParams...) as the game's own code does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
