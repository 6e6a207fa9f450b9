/*
 * Shows the coins earned while away and pays them out on collect, or three times the amount after
 * a reward video. ShowEarning must run first, because it computes the amount both buttons pay.
 */
using Game.Walker;
using UnityEngine;
using UnityEngine.UI;

public class OfflineEarningPanel : MonoBehaviour
{
    public Text TextEarning;

    private double earning;

    // Use this for initialization
    void Start()
    {

    }

    public void ShowEarning(float time)
    {
        // Per-second earning times seconds away times the offline rate; for example, 10 per second
        // over 600 seconds at a rate of 0.5 gives 3000.
        earning = UIManager.Instance.SlotManager.EarningPerSec * time * UserData.GetOfflineEarningRate();
        TextEarning.text = MathUtils.GetSpecialUnitNumber(earning);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickBtnGet()
    {
        GameDataManager.AddCoin(earning);
        OnClickBtnClose();
    }

    public void OnClickBtnVideoGet()
    {
        GameHelper.PlayRewardVideo((ironSourcePlacement) =>
        {
            GameDataManager.AddCoin(earning * 3);
            OnClickBtnClose();
        },null,null, Texts.VideoParameterMoreOfflineEarnings);
    }

    public void OnClickBtnClose()
    {
        gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
}
