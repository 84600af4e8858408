// Stand-in for DOTween: records running tweens against their target; nothing animates.
namespace DG.Tweening;

public static class DOTween
{
    static readonly List<object> running = new();

    public static int Kill(object target) => running.RemoveAll(tween => tween == target);

    public static bool IsTweening(object target) => running.Contains(target);

    // DOTween's shortcut that starts a scale tween.
    public static void DOScale(this UnityEngine.Transform target, float endValue, float duration) => running.Add(target);
}
