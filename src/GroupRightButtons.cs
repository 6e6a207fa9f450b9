/*
 * Side button group whose buttons open the spin wheel, boosts shop and VIP panels by raising
 * events and playing a click sound. The VIP button is hidden once the user is VIP. That state is
 * checked in Start and again whenever the bought-VIP event fires; the listener is added in Awake
 * and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupRightButtons : MonoBehaviour
{
    public GameObject BtnVIP;
    // Use this for initialization
    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventOnBoughtVIP, UpdateBtnVIPActive);
    }
    void Start()
    {
        UpdateBtnVIPActive();
    }
    private void UpdateBtnVIPActive()
    {
        BtnVIP.SetActive(!UserData.IsVIP);
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void OnClickSpinWheel()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowSpinWheelPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

    public void OnClickBoostsShop()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowBoostsShopPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

    public void OnClickVIP()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowVIPPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventOnBoughtVIP, UpdateBtnVIPActive);
    }
}
