/*
 * Plays the unlock animation for a newly reached sushi level. The previous level's sprite is shown
 * on both sides and the new one as the hidden image. Closing hides the panel and, while the guide
 * runs, reports the close.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewUnlockPanel : MonoBehaviour
{
    public Image Left;
    public Image Right;
    public Image Hide;
    public Image ImgSpeed;
    public Image ImgCoins;
    public new Animation animation;

    // Use this for initialization
    void Start()
    {

    }

    public void Play(int level)
    {
        var last = GameDataManager.PlaneStaticDataDicByLevel[level - 1];
        var current = GameDataManager.PlaneStaticDataDicByLevel[level];

        // Both bars fill to level divided by the number of levels; for example, level 5 of 20
        // gives 0.25.
        ImgSpeed.fillAmount = ImgCoins.fillAmount = Mathf.Clamp01(1f * level / StaticDatas.PlaneStaticDatas.Count);
        Left.overrideSprite = Right.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + last.Id);

        Hide.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + current.Id);
        animation.Play();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.CloseNewUnlock);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
}
