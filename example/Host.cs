/*
 * Runs the plugin outside the game: it calls the plugin's private Awake once by reflection, then
 * calls the perk module's private Update for three frames and prints the crosshair image's color,
 * whether it shows the last sprite, and its scale after each frame.
 */
#:project ../src/AccessibleAwakening.csproj
#:property PublishAot=false
// The host's part: Awake of a new plugin, then three frames of the perk module's Update.
using System.Reflection;
using AccessibleAwakening;
using UnityEngine;
using UnityEngine.UI;

const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
Sprite[] sprites = [new(), new()];
var img = new Image { color = new(1, 1, 1, 0.3f), sprite = sprites[0] };
// With 0.02 s taken per frame, the recovery time goes 0.05, 0.03, 0.01, then clamps to 0 on the
// third frame.
var module = new PerkModule_HoldDrop_Teleport(0.05f, new() { crosshairImage = img })
{
    useCustomCrosshair = true,
    crosshair = new() { color = new(0, 1, 0, 1), size = 1.5f },
    crosshairSprites = sprites,
};
typeof(Plugin).GetMethod("Awake", Private)!.Invoke(new Plugin(), null);
var update = module.GetType().GetMethod("Update", Private)!;
for (var frame = 1; frame <= 3; frame++)
{
    update.Invoke(module, null);
    Console.WriteLine($"Frame {frame}: {img.color}, last sprite {img.sprite == sprites[1]}, scale {img.transform.localScale}");
}
