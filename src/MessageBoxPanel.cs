/*
 * Reusable message box that shows either a reward, with an icon and description, or a plain
 * message, and hides itself on close. Init fills the content from a MessageBoxParameter and stores
 * its close callback. OnClickClose runs that callback, if one was set, before deactivating the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBoxPanel : MonoBehaviour
{
    public Text TextTitle;

    public GameObject RewardGroup;
    public Image ImgRewardIcon;
    public Text TextRewardDesc;
    public Text TextMessageDesc;

    /// <summary>
    /// Replaced on each Init, so only the latest callback runs on close.
    /// </summary>
    private System.Action OnClose;
    // Use this for initialization
    void Start()
    {

    }

    public void Init(MessageBoxParameter parameter)
    {
        if (parameter.Type == MessageBoxType.Reward)
        {
            ImgRewardIcon.overrideSprite = parameter.Sprite;
            TextRewardDesc.text = parameter.Desc;

            TextMessageDesc.gameObject.SetActive(false);
            RewardGroup.SetActive(true);
        }
        else
        {
            TextMessageDesc.text = parameter.Desc;
            TextMessageDesc.gameObject.SetActive(true);
            RewardGroup.SetActive(false);
        }
        TextTitle.text = parameter.Title;
        OnClose = parameter.OnClose;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickClose()
    {
        if (OnClose != null)
        {
            OnClose();
        }

        gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

}

public class MessageBoxParameter
{
    /// <summary>
    /// Defaults to a reward box with the congratulations title, so callers only set what differs.
    /// </summary>
    public MessageBoxParameter()
    {
        Type = MessageBoxType.Reward;
        Title = Texts.String_CONGRATULATIONS;
    }
    public MessageBoxType Type { get; set; }
    public string Title { get; set; }
    public Sprite Sprite { get; set; }
    public string Desc { get; set; }
    public System.Action OnClose { get; set; }
}
