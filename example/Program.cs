#:project ../src/HellIsBad.csproj
// Loads the plugin as the loader does, then plays each named sound event as the game does.
new Hellisbad.main.HellIsBad().Awake();
var player = new UnityEngine.GameObject("Player");
foreach (var sound in args)
    RoR2.Util.PlaySound(sound, player);
