/*
 * Keeps a diamond label in step with UserData.CurrentDiamond. It redraws once at Start and again
 * on every EventUpdateDiamond. Its button raises EventOnDiamondNotEnough and leaves it to other
 * listeners to respond.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondUpdater : MonoBehaviour
{
    public Text TextDiamond;

    private void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateDiamond, UpdateDiamond);
    }

    void Start()
    {
        UpdateDiamond();
    }

    private void UpdateDiamond()
    {
        // Formats the count through MathUtils.GetSpecialUnitNumber, the same way the shop rows
        // format diamond amounts.
        TextDiamond.text = MathUtils.GetSpecialUnitNumber(UserData.CurrentDiamond);
    }

    void Update()
    {
        
    }

    /// <summary>
    /// 点击钻石增加按钮
    /// </summary>
    public void OnClickMoreDiamond()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnDiamondNotEnough);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateDiamond, UpdateDiamond);
    }
}
