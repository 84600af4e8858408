/*
 * Runs after every Update of the perk module, and only while the custom crosshair is on. Once
 * recovery time has run out, it overwrites the crosshair image's colour, sprite and scale with the
 * configured values. The triple-underscore parameters are Harmony injections of the instance's
 * private fields.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace AccessibleAwakening;

// While the Eye of Awakening's custom crosshair is switched on, this puts the
// crosshair back to its normal look once the recovery time has run out.
internal static class EyePatches
{
    public static void UpdatePostfix(PerkModule_HoldDrop_Teleport __instance, float ___currentRecoveryTime, UI_CrosshairController.Crosshair ___activeCrosshair)
    {
        // A recovery time of exactly 0 counts as finished, while any positive value leaves the
        // game's cue alone.
        if (!__instance.useCustomCrosshair || ___currentRecoveryTime > 0f)
            return;

        Image img = ___activeCrosshair.crosshairImage;
        if (img == null)
            return;

        // Make sure no custom tween is still steering the colour.
        DOTween.Kill(img);

        img.color = __instance.crosshair.color;

        Sprite[] sprites = __instance.crosshairSprites;
        // Uses the last sprite, and a null or empty array leaves the current sprite in place.
        if (sprites != null && sprites.Length > 0)
            img.sprite = sprites[sprites.Length - 1];

        // Keep any fitting tween underway, otherwise settle on the configured size.
        var t = img.transform;
        if (!DOTween.IsTweening(t))
        {
            float size = __instance.crosshair.size;
            t.localScale = new Vector3(size, size, size);
        }
    }
}
