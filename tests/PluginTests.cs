/*
 * Runs the plugin as the host would: Awake once, then, for each test, a fresh crosshair image and
 * perk module, one Update, and a check of the image's color, sprite and scale. All tests share one
 * captured console log.
 */
using System.Reflection;
using DG.Tweening;
using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace AccessibleAwakening.Tests;

// As the host: Awake once, then Update, by reflection.
public class PluginTests
{
    static readonly StringWriter log = new();
    static readonly Color configured = new(0, 1, 0, 1), recovering = new(1, 1, 1, 0.3f);
    static readonly Sprite shown = new();

    /// <summary>
    /// Redirecting the console before Awake is what puts the load message in the log.
    /// </summary>
    static PluginTests()
    {
        Console.SetOut(log);
        Call(new Plugin(), "Awake");
    }

    static void Call(object target, string method) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

    static (Color, Sprite, Vector3) Update(float recoveryTime, bool custom, bool tweening, params Sprite[] sprites)
    {
        var img = new Image { color = recovering, sprite = shown };
        if (tweening)
            img.transform.DOScale(3, 1);
        Call(new PerkModule_HoldDrop_Teleport(recoveryTime, new() { crosshairImage = img })
        {
            useCustomCrosshair = custom,
            crosshair = new() { color = configured, size = 2 },
            crosshairSprites = sprites,
        }, "Update");
        return (img.color, img.sprite, img.transform.localScale);
    }

    [Fact]
    public void LoadsAndRestoresWhenRecoveryRunsOut()
    {
        Assert.Contains("AccessibleAwakening 0.1.1 loaded.", log.ToString());
        Sprite last = new();
        // One 0.02 s frame takes 0.02 to 0, so recovery has run out: the configured color, the
        // last sprite and a scale of size 2 are expected.
        Assert.Equal((configured, last, new Vector3(2, 2, 2)), Update(0.02f, true, false, new(), new(), last));
    }

    [Theory]
    [InlineData(0.05f, true)]
    [InlineData(0f, false)]
    public void LeavesTheLookWhileRecoveringOrOff(float recoveryTime, bool custom) =>
        Assert.Equal((recovering, shown, new Vector3(1, 1, 1)), Update(recoveryTime, custom, false, new Sprite()));

    /// <summary>
    /// An empty sprite array leaves the sprite, and a scale tween already running leaves the scale
    /// at 1.
    /// </summary>
    [Fact]
    public void KeepsSpriteWithoutSpritesAndScaleWhileTweening() =>
        Assert.Equal((configured, shown, new Vector3(1, 1, 1)), Update(0.02f, true, true));

    [Fact]
    public void MissingOrFailedPatchIsAWarning()
    {
        var harmony = new Harmony("tests");
        Plugin.TryPatch(harmony, null);
        Assert.Contains("Patch target not found", log.ToString());
        // The failed patch must show as a logged warning; a thrown exception would fail the test.
        Plugin.TryPatch(harmony, typeof(IDisposable).GetMethod("Dispose"), postfix: new(typeof(PluginTests), nameof(Call)));
        Assert.Contains("Could not patch", log.ToString());
    }
}
