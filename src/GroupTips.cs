/*
 * Shows coin and speed bonus tips by polling the user's ratios every frame. The cached ratios
 * start at 1 and both tips start hidden, so a tip only updates once its ratio differs from the
 * cached value. Each tip is shown only while its ratio exceeds 1, and its text is built by
 * formatting the ratio into it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupTips : MonoBehaviour
{
    public GameObject CoinTip;
    public GameObject SpeedTip;
    public Text TextCoinTip;
    public Text TextSpeedTip;


    private float SpeedRatio = 1;
    private float BarCounterRatio = 1;


    void Start()
    {
        CoinTip.SetActive(false);
        SpeedTip.SetActive(false);
    }

    void Update()
    {
        if (!Mathf.Approximately(SpeedRatio, UserData.GetSpeedRatio()))
        {
            SpeedRatio = UserData.GetSpeedRatio();
            UpdateSpeedTip();
        }
        if (!Mathf.Approximately(BarCounterRatio, UserData.GetBarCounterRatio()))
        {
            BarCounterRatio = UserData.GetBarCounterRatio();
            UpdateCoinTip();
        }
    }

    private void UpdateCoinTip()
    {
        CoinTip.SetActive(BarCounterRatio > 1);
        TextCoinTip.text = string.Format(Texts.String_CoinTip, BarCounterRatio);
    }
    private void UpdateSpeedTip()
    {
        SpeedTip.SetActive(SpeedRatio > 1);
        TextSpeedTip.text = string.Format(Texts.String_SpeedTip, SpeedRatio);
    }
}
