/*
 * Replaces every sound the game plays through RoR2.Util.PlaySound(string, GameObject) with one
 * sound picked in the config. On load it binds two config entries, then hooks that method. Each
 * hooked call turns the chosen enum into an event name via GetWwiseID, and the "Other" choice uses
 * the free-text entry. Binding must come before the hook, since the hook reads SoundOption on
 * every call.
 */
using BepInEx;
using R2API;
using R2API.Utils;

using UnityEngine;
using BepInEx.Configuration;



namespace Hellisbad.main
{
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [R2APISubmoduleDependency("SoundAPI")]
    public class HellIsBad : BaseUnityPlugin
    {
        /// <summary>
        /// Read afresh on each hooked call rather than cached, so the hook always uses the entry's
        /// current value.
        /// </summary>
        private static ConfigEntry<Sound> SoundOption;
        /// <summary>
        /// Consulted only by the Other case of GetWwiseID.
        /// </summary>
        public static ConfigEntry<string> OtherOption;
        public enum Sound
        {
            Malachite_Sound,
            Predatory_Instincts_Sound,
            Aragonite_Spawn_Sound,
            Wungus,
            Brass_contraption_spawn,
            Mystery,
            Other
        }
        public const string PluginGUID = "Lannoria.HellisnotbadRedux.com";
        public const string PluginAuthor = "Lannoria";
        public const string PluginName = "HellIsNotBadRedux";
        public const string PluginVersion = "1.0.0";

        public void Awake()
        {
            // Must precede the hook below, which dereferences SoundOption.
            GenerateConfigs();
            Debug.Log("Woe, Plauge Be Upon Ye");
         
            
            // The requested name is ignored, but the original target is passed on, so the
            // replacement plays on the same object and orig's result is returned unchanged.
            On.RoR2.Util.PlaySound_string_GameObject += (orig, name, target) => orig(GetWwiseID(SoundOption.Value), target);     

        }
        


        public void GenerateConfigs()
        {
            SoundOption = Config.Bind("SoundConfig", "Sound Effect", Sound.Malachite_Sound, "The sound that the mod replaces every other sound effect with, Default sound is the malachite sound");


            OtherOption = Config.Bind("SoundConfig", "Custom Sound", "Play_elite_antiHeal_spawn", "Only works if you have selected the \"Other\" option in the Sound Effect Config. This is a field for a custom sound effect. A list of sound effects cqan be found at https://sound-events.example/Eventviewer. Please only take the section of the wwiseObject that starts with Play");
        }

        /// <summary>
        /// Example: Sound.Wungus yields "Play_item_void_mushroom_loop".
        /// </summary>
        public static string GetWwiseID(Sound Id)
        {
            switch (Id)
            {
                case Sound.Malachite_Sound:
                    return "Play_elite_antiHeal_spawn";
                case Sound.Predatory_Instincts_Sound:
                        return "Play_item_proc_crit_attack_speed1";
                case Sound.Aragonite_Spawn_Sound:
                    return "Play_AragoniteElite_Spawn";
                case Sound.Wungus:
                        return "Play_item_void_mushroom_loop";
                case Sound.Brass_contraption_spawn:
                        return "Play_bellBody_spawn";
                case Sound.Mystery :
                        return "Play_Woolie_Tierlist";
                case Sound.Other :
                        // Returned as typed, without validation.
                        return OtherOption.Value;
                
                // Reached only by integer values outside the enum, such as (Sound)99, which fall
                // back to the Malachite event.
                default:
                    return "Play_elite_antiHeal_spawn";
            }
           

        }
}
}
