/*
 * Builds the boost shop list on Start by instantiating and initialising one item per entry in
 * StaticDatas.BoostShopStaticDatas under Content. Closing raises a panel-close event carrying this
 * panel's GameObject.
 */
using Newtonsoft.Json;
using UnityEngine;

public class BoostsShopPanel : MonoBehaviour
{
    public Transform Content;
    public BoostsShopItem ItemPrefab;
    // Start is called before the first frame update
    void Start()
    {
        InitItems();
    }

    void InitItems()
    {
        foreach (var staticData in StaticDatas.BoostShopStaticDatas)
        {
            var go = GameObject.Instantiate(ItemPrefab, Vector3.zero, Quaternion.identity, Content);
            go.Init(staticData);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void OnClickBtnClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

}
