/*
 * Each test loads the plugin in a fresh temporary working folder, which can be seeded with a
 * config file, and captures console output. It then plays one sound through the hooked PlaySound
 * and checks the logged lines and the config file written. The working folder and console writer
 * are process-wide, so each run replaces both.
 */
using System;
using System.IO;
using Hellisbad.main;
using Xunit;

public class Tests
{
    const string ConfigFile = $"BepInEx/config/{HellIsBad.PluginGUID}.cfg";

    // Loads the plugin in a new working folder holding these settings, if any, and plays a sound.
    static string Run(string settings)
    {
        // Because the config path is relative, a new working folder gives each run its own file.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        if (settings != null)
        {
            Directory.CreateDirectory("BepInEx/config");
            File.WriteAllText(ConfigFile, "[SoundConfig]\n" + settings);
        }
        var output = new StringWriter();
        Console.SetOut(output);
        new HellIsBad().Awake();
        RoR2.Util.PlaySound("Play_jump", new UnityEngine.GameObject("Player"));
        return output.ToString();
    }

    [Fact]
    public void LoadingLogsAndWritesBothSettingsAtTheirDefaults()
    {
        Assert.StartsWith("Woe, Plauge Be Upon Ye\n", Run(null));
        Assert.Equal("[SoundConfig]\nSound Effect = Malachite_Sound\nCustom Sound = Play_elite_antiHeal_spawn\n", File.ReadAllText(ConfigFile));
    }

    [Theory]
    [InlineData(null, "Play_elite_antiHeal_spawn")]
    [InlineData("Sound Effect = Other\nCustom Sound = Play_mine", "Play_mine")]
    [InlineData("Sound Effect = 99", "Play_elite_antiHeal_spawn")]
    public void EverySoundBecomesTheConfiguredOneOnTheSameObject(string settings, string sound)
    {
        // Hooks from earlier runs stay in the stub's static chain, so only the final printed line
        // is compared.
        Assert.EndsWith($"\n{sound} plays on Player\n", Run(settings));
    }
}
