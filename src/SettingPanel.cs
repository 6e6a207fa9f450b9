/*
 * Toggles the sound-effect and music settings stored in UserData and shows each one's state with
 * an on or off sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SettingPanel : MonoBehaviour
{
    public Image BtnSoundFX;
    public Image BtnMusic;
    public Sprite SpriteOn;
    public Sprite SpriteOff;
    // Use this for initialization
    void Start()
    {
        BtnSoundFX.overrideSprite = UserData.SoundOn ? SpriteOn : SpriteOff;
        BtnMusic.overrideSprite = UserData.MusicOn ? SpriteOn : SpriteOff;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClickBtnSoundFX()
    {
        UserData.SoundOn = !UserData.SoundOn;
        BtnSoundFX.overrideSprite = UserData.SoundOn ? SpriteOn : SpriteOff;
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }

    public void OnClickBtnMusic()
    {
        UserData.MusicOn = !UserData.MusicOn;
        BtnMusic.overrideSprite = UserData.MusicOn ? SpriteOn : SpriteOff;
        // Music is muted by setting the background volume to 0, not by stopping the track.
        AudioController.Instance.BGMSetVolume(UserData.MusicOn ? 1 : 0);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }

    public void OnClickClose()
    {
        // Closes by hiding itself directly, unlike the panels that send the close event.
        gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }
}
