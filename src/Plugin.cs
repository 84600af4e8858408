/*
 * Loads the mod: it keeps the BepInEx logger in a static field, then uses TryPatch to attach a
 * postfix to the perk module's Update. TryPatch reports a missing method or a failed patch as a
 * logged warning, so the plugin still loads and the game runs unpatched.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using System;
using System.Reflection;

namespace AccessibleAwakening;

[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
public class Plugin : BaseUnityPlugin
{
    public const string PluginGuid = "fenlatra.whiteknuckle.accessibleawakening";
    public const string PluginName = "AccessibleAwakening";
    public const string PluginVersion = "0.1.1";

    /// <summary>
    /// Assigned first in Awake because TryPatch writes its warnings through it.
    /// </summary>
    internal static ManualLogSource Log;

    private void Awake()
    {
        Log = Logger;

        var harmony = new Harmony(PluginGuid);

        // The Eye's 'recovering' crosshair cue. The postfix runs after the
        // game's own Update and puts the crosshair back to its fresh-draw look.
        TryPatch(harmony,
            AccessTools.Method("PerkModule_HoldDrop_Teleport:Update"),
            postfix: new HarmonyMethod(typeof(EyePatches), nameof(EyePatches.UpdatePostfix)));

        Log.LogInfo(PluginName + " " + PluginVersion + " loaded.");
    }

    internal static void TryPatch(Harmony harmony, MethodBase target, HarmonyMethod prefix = null, HarmonyMethod postfix = null)
    {
        // A null target is reported and skipped instead of being passed to Harmony.
        if (target == null)
        {
            Log.LogWarning("Patch target not found; the eye will behave normally. The game may have updated.");
            return;
        }

        // Catching here keeps a failed patch from stopping the plugin's load.
        try
        {
            harmony.Patch(target, prefix: prefix, postfix: postfix);
        }
        catch (Exception ex)
        {
            Log.LogWarning("Could not patch " + target + ": " + ex.Message);
        }
    }
}
