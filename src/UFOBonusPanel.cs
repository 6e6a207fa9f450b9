/*
 * Shows one UFO reward offer and grants it after a reward video. Init takes the reward kind as an
 * int, stores it, and fills the icon and description from Texts paths and StaticDatas values.
 * OnClickGet later reads the same stored kind to choose what to grant, so Init must run for the
 * current offer before the button is used. Granting happens inside the callback passed to
 * GameHelper.PlayRewardVideo, which then closes the panel through OnClickClose.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.Walker;

public class UFOBonusPanel : MonoBehaviour {
    public Image ImgIcon;
    public Text TextDesc;
    /// <summary>
    /// Stored as an int and cast to UFOType at each use; it stays 0 until Init runs.
    /// </summary>
    int currentUFOType;
    // Start is called before the first frame update
    void Start() {
        
    }

    public void Init(int type) {
        currentUFOType = type;
        // A value that matches no case leaves the icon and text from the previous Init unchanged.
        switch ((UFOType)type) {
            case UFOType.CoinRatio:
                ImgIcon.overrideSprite = Resources.Load<Sprite>(Texts.UFOManyTimesEarningIconPath);
                TextDesc.text = string.Format(Texts.String_UFOManyTimesEarningDesc, StaticDatas.UFOManyTimesEarningsTimes, StaticDatas.UFOManyTimesEarningsDuration);
                break;
            case UFOType.GoldenBox:
                ImgIcon.overrideSprite = Resources.Load<Sprite>(Texts.UFOGoldenBoxIconPath);
                TextDesc.text = string.Format(Texts.String_UFOGoldenBoxDesc);
                break;
            case UFOType.Diamond:
                ImgIcon.overrideSprite = Resources.Load<Sprite>(Texts.UFODiamondIconPath);
                TextDesc.text = string.Format(Texts.String_UFODiamondDesc, StaticDatas.UFODiamondsCount);
                break;
        }
    }

    // Update is called once per frame
    void Update() {
        
    }

    public void OnClickGet() {
        GameHelper.PlayRewardVideo((isp) => {
            switch ((UFOType)currentUFOType) {
                case UFOType.CoinRatio:
                    // Only the duration is sent with the event; the multiplier is not part of the
                    // payload.
                    EventDispatcher.TriggerEvent(Texts.EventUFOEarningUp, StaticDatas.UFOManyTimesEarningsDuration);
                    break;
                case UFOType.GoldenBox:
                    // Golden boxes are added to a counter on UIManager.
                    UIManager.Instance.GoldenBoxRemain += StaticDatas.UFOGoldenBoxCount;
                    break;
                case UFOType.Diamond:
                    GameDataManager.AddDiamond(StaticDatas.UFODiamondsCount);
                    // Diamonds are added before the animation starts. The animation flies from
                    // this panel's icon to the top diamond display.
                    EventDispatcher.TriggerEvent(Texts.EventSpawnUIDiamonds, new EasyDiamondParameter(ImgIcon.transform.position, UIManager.Instance.TopDiamondTransform.position,DiamondSpawnerType.Diamond));
                    break;
            }
            OnClickClose();
        }, null, null, Texts.VideoParameterUFO);
    }

    public void OnClickClose() {
        // Hiding the panel, rather than destroying it, keeps it reusable for the next Init.
        this.gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
}
