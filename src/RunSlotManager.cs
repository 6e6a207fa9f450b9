using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the pieces running round the track and their total earning per second, and shows both
/// on the slots. Its rect is the drop area that sends a piece flying.
/// </summary>
public class RunSlotManager : MonoBehaviour
{
    public RunSlot[] Slots;
    public Text TextEarning;

    public RectTransform RTransform
    {
        get;
        private set;
    }

    public double EarningPerSec
    {
        get;
        private set;
    }

    private int runningCount;

    private void Awake()
    {
        RTransform = GetComponent<RectTransform>();
        // A bought bar counter changes the slot sprites.
        EventDispatcher.AddEventListener(Texts.EventUpdateStartGoal, Refresh);
    }

    public void Init()
    {
        runningCount = 0;
        EarningPerSec = 0;
        Refresh();
    }

    public void RunAPlane(double earning)
    {
        runningCount++;
        EarningPerSec += earning;
        Refresh();
    }

    public void StopAPlane(double earning)
    {
        runningCount--;
        // Reset to exactly 0 when none runs, so float leftovers never count as income.
        EarningPerSec = runningCount > 0 ? EarningPerSec - earning : 0;
        Refresh();
    }

    public bool IsFull()
    {
        return runningCount >= Slots.Length;
    }

    private void Refresh()
    {
        TextEarning.text = MathUtils.GetSpecialUnitNumber(EarningPerSec);
        for (int i = 0; i < Slots.Length; i++)
        {
            Slots[i].UpdateSprite(i < runningCount);
        }
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateStartGoal, Refresh);
    }
}
