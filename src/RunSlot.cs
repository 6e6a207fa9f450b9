/*
 * Picks the slot's empty or full sprite for the current bar counter level, so both arrays need an
 * entry at that index.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RunSlot : MonoBehaviour
{
    public Sprite[] empty;
    public Sprite[] full;

    public void UpdateSprite(bool hasPlane)
    {
        int barCounterLevel = UserData.UnlockedBarCounterLevel;
        GetComponent<Image>().overrideSprite = hasPlane ? full[barCounterLevel] : empty[barCounterLevel];
    }
}
