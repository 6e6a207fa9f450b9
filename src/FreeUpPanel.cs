/*
 * Offers a rewarded-video upgrade when a plane is bought. Init shows the bought icon beside the
 * one BuySushiFreeUpLevel levels higher, OnClickGet spawns the higher plane after the video, and
 * OnClickColse spawns the bought level only if no upgrade was granted. Both paths charge the
 * bought id's price through CreatePlane, so the upgrade costs nothing extra; getUpSushi carries
 * the outcome from the video callback to closing.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.Walker;

public class FreeUpPanel : MonoBehaviour
{
    public Image ImgCurrentIcon;
    public Image ImgTargetIcon;
    public GameObject GroupBottom;
    public GameObject GroupProgress;

    public Image ImgSpeed;
    public Image ImgCoins;

    string currentId;
    int currentLevel;
    bool getUpSushi;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void Init(string id, int level)
    {
        currentId = id;
        currentLevel = level;
        ImgCurrentIcon.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + currentId);

        int targetLevel = currentLevel + StaticDatas.BuySushiFreeUpLevel;
        // The dictionary indexer throws if the key is absent, so the bought level plus the bonus
        // must be a defined level.
        var staticData = GameDataManager.PlaneStaticDataDicByLevel[targetLevel];

        var targetSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + staticData.Id);
        ImgTargetIcon.overrideSprite = targetSprite;
        GroupProgress.SetActive(false);
        GroupBottom.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClickGet()
    {
        GameHelper.PlayRewardVideo((IronSourcePlacement isp) => {
            var place = UIManager.Instance.ParkingManager.GetRandomEmptyPlace();
            UIManager.Instance.CreateNewPlane(currentLevel + StaticDatas.BuySushiFreeUpLevel, place, null, true, Texts.BoxBuyPath);
            CreatePlane();
            // Shows the target level as a share of all levels, e.g. level 3 plus a bonus of 2 with
            // 30 levels gives 5/30 ≈ 0.17; the float cast keeps this from truncating to 0.
            float value = Mathf.Clamp01((float)(currentLevel + StaticDatas.BuySushiFreeUpLevel) / StaticDatas.PlaneStaticDatas.Count);
            ImgCoins.fillAmount = value;
            ImgSpeed.fillAmount = value;

            GroupBottom.SetActive(false);
            GroupProgress.SetActive(true);
            AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
            getUpSushi = true;
        }, null, null, Texts.VideoParameterFreeUpSushi);
    }

    void CreatePlane()
    {
        // The price is read before AddPlaneIndex runs, and passing it negated to AddCoin deducts
        // it.
        double price = UserData.GetCurrentPriceById(currentId);
        UserData.LastCreatePlaneLevel = currentLevel;
        UserData.AddPlaneIndex(currentId);
        GameDataManager.AddCoin(price * -1);
    }

    public void OnClickColse()
    {
        if (!getUpSushi)
        {
            var place = UIManager.Instance.ParkingManager.GetRandomEmptyPlace();
            UIManager.Instance.CreateNewPlane(currentLevel, place, null, true, Texts.BoxBuyPath);
            CreatePlane();
        }

        // Cleared so the next opening starts without an upgrade.
        getUpSushi = false;
        UIManager.Instance.IsFreeUping = false;
        gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }
}
