using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lucky wheel panel. A spin costs a rewarded video, turns the wheel clockwise for a few full
/// turns and slows to a stop on a random slice, whose reward is then granted.
/// </summary>
public class SpinWheel : MonoBehaviour
{
    public static SpinWheel Instance
    {
        get;
        private set;
    }

    public RewardItem[] RewardItems;
    public Transform Wheel;
    public Text[] SliceLabels;

    private const int FullTurns = 5;
    private const float SpinDuration = 4f;

    private bool isSpinning;
    private int targetIndex;
    private float startAngle;
    private float endAngle;
    private float elapsed;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        for (int i = 0; i < SliceLabels.Length; i++)
        {
            SliceLabels[i].text = RewardItems[i].rewardDesc;
        }
    }

    public void OnClickSpin()
    {
        if (isSpinning)
        {
            return;
        }
        Game.Walker.GameHelper.PlayRewardVideo(isp => StartSpin(), null, null, Texts.VideoParameterStartSpin);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    /// <summary>
    /// Slice i sits under the arrow when the wheel angle is -i * 360 / n (mod 360), so the end
    /// angle is the start less the full turns and the clockwise distance to that angle.
    /// </summary>
    private void StartSpin()
    {
        targetIndex = UnityEngine.Random.Range(0, RewardItems.Length);
        float sliceAngle = 360f / RewardItems.Length;
        startAngle = Wheel.localEulerAngles.z;
        float remainder = Mathf.Repeat(startAngle + targetIndex * sliceAngle, 360f);
        endAngle = startAngle - FullTurns * 360f - remainder;
        elapsed = 0;
        isSpinning = true;
    }

    private void Update()
    {
        if (!isSpinning)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(elapsed / SpinDuration);
        // Cubic ease-out: fast at first, slowing to a stop at t = 1.
        float eased = 1f - (1f - t) * (1f - t) * (1f - t);
        Wheel.localRotation = Quaternion.Euler(0f, 0f, t >= 1f ? endAngle : Mathf.Lerp(startAngle, endAngle, eased));
        if (t >= 1f)
        {
            isSpinning = false;
            GrantReward(RewardItems[targetIndex]);
        }
    }

    private void GrantReward(RewardItem item)
    {
        switch (item.rewardType)
        {
            case RewardType.Coin:
                GameDataManager.AddCoin(item.rewardQuantity);
                break;
            case RewardType.Diamond:
                GameDataManager.AddDiamond(item.rewardQuantity);
                break;
            case RewardType.GoldenBox:
                UIManager.Instance.GoldenBoxRemain += item.rewardQuantity;
                break;
            case RewardType.CoinRatio:
                EventDispatcher.TriggerEvent(Texts.EventUFOEarningUp, item.rewardDuration);
                break;
            case RewardType.SpeedUp:
                EventDispatcher.TriggerEvent(Texts.EventOnSpeedUpEnter, item.rewardDuration);
                break;
        }
        EventDispatcher.TriggerEvent(Texts.EventShowMessageBoxPanel, new MessageBoxParameter { Sprite = item.rewardSprite, Desc = item.messageDesc });
    }

    /// <summary>
    /// Called by a pin's collider as the arrow passes it.
    /// </summary>
    public void HitStart(Image pin)
    {
        pin.color = Color.yellow;
        AudioController.Instance.SoundPlay(Texts.SoundPath_SpinWheelHit);
    }

    public void HitEnd(Image pin)
    {
        pin.color = Color.white;
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }
}
