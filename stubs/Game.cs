// Stand-in for the game's own classes; in the game its assemblies hold them.
using UnityEngine;
using UnityEngine.UI;

public class UI_CrosshairController
{
    public class Crosshair { public Image crosshairImage; public Color color; public float size; }
}

public class PerkModule_HoldDrop_Teleport : MonoBehaviour
{
    public bool useCustomCrosshair;
    public UI_CrosshairController.Crosshair crosshair;
    public Sprite[] crosshairSprites;
    private float currentRecoveryTime;
    private UI_CrosshairController.Crosshair activeCrosshair;

    public PerkModule_HoldDrop_Teleport(float recoveryTime, UI_CrosshairController.Crosshair active) =>
        (currentRecoveryTime, activeCrosshair) = (recoveryTime, active);

    // One frame of the recovery countdown, 0.02 s.
    private void Update() => currentRecoveryTime = Math.Max(0f, currentRecoveryTime - 0.02f);
}
