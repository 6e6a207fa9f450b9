/*
 * Pulses this object whenever coins update: it scales up to 1.2 over 0.2 seconds, then back to 1
 * over 0.1 seconds.
 */
using UnityEngine;

public class CoinScaleUpdater : MonoBehaviour
{
    private LTSeq currentSeq;
    Vector3 targetScale = Vector3.one * 1.2f;
    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, UpdateCoinScale);
    }
    void Start()
    {
        
    }

    void UpdateCoinScale()
    {
        // Any running sequence is switched off and dropped, and the scale reset to one, so rapid
        // updates restart the pulse from normal size.
        if (currentSeq!=null)
        {
            currentSeq.toggle = false;
            currentSeq = null;
        }
        transform.localScale = Vector3.one;
        currentSeq=LeanTween.sequence();
        currentSeq.append(LeanTween.scale(gameObject, targetScale, 0.2f));
        currentSeq.append(LeanTween.scale(gameObject, Vector3.one, 0.1f));
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, UpdateCoinScale);
    }
}
