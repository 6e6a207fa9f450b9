/*
 * Shows a floating coin label each time the goal-coin event fires with an amount. Awake subscribes
 * ShowGoalCoin and OnDestroy unsubscribes it. Each call spawns a new label under the goal coin
 * panel at this object's position. A single particle effect is created on first use and reused for
 * every later call.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoalHandler : MonoBehaviour
{
    public GameObject CoinPrefab;
    public GameObject CoinEffectPrefab;

    private ParticleSystem coinParticle;
    // Use this for initialization
    void Awake()
    {
        EventDispatcher.AddEventListener<double>(Texts.EventShowGoalCoin, ShowGoalCoin);
    }
    void Start()
    {
    }

    private void ShowGoalCoin(double count)
    {

        GameObject coin = Instantiate(CoinPrefab, Vector3.zero, Quaternion.identity, UIManager.Instance.GoalCoinPanel);
        coin.transform.position = transform.position;
        coin.GetComponentInChildren<Text>().text = MathUtils.GetSpecialUnitNumber(count);

        if (coinParticle == null)
        {
            GameObject coinEffect = Instantiate(CoinEffectPrefab, Vector3.zero, Quaternion.identity, UIManager.Instance.GoalCoinPanel);
            coinEffect.transform.position = transform.position;
            coinParticle = coinEffect.transform.GetComponentInChildren<ParticleSystem>();
        }
        // Stopping and clearing a burst that is still running makes each call restart the effect
        // from the beginning.
        if (coinParticle.isPlaying)
        {
            coinParticle.Stop();
            coinParticle.Clear();
        }
        coinParticle.Play();

        // The 100-unit rise runs alongside the scale-then-fade sequence. The fade destroys the
        // coin when it ends, about 0.7 seconds after it spawns (0.5 s scale plus 0.2 s fade).
        LeanTween.moveLocalY(coin.gameObject, coin.transform.localPosition.y + 100, 0.5f).setEaseOutQuad();

        LTSeq seq = LeanTween.sequence(true);
        seq.append(LeanTween.scale(coin.gameObject, Vector3.one * 1.5f, 0.5f).setEaseOutQuad());
        seq.append(LeanTween.alpha(coin.GetComponent<RectTransform>(), 0, 0.2f).setDestroyOnComplete(true));
    }


    void Update()
    {

    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener<double>(Texts.EventShowGoalCoin, ShowGoalCoin);
    }
}
