// Stand-in for DOTween (namespace DG.Tweening), for the headless build. The game imports the
// namespace but uses nothing from it; this empty class only makes the namespace exist.
namespace DG.Tweening
{
    /// <summary>
    /// Empty on purpose.
    /// </summary>
    public static class DOTween
    {
    }
}
