/*
 * Shows the coin balance in formatted units, set on Start and refreshed on every coin update
 * event.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinUpdater : MonoBehaviour
{
    public Text TextCoin;
    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, UpdateCoin);
    }
    void Start()
    {
        // Start sets the initial text because the event fires only on changes.
        UpdateCoin();
    }


    void UpdateCoin()
    {
        TextCoin.text = MathUtils.GetSpecialUnitNumber(UserData.CurrentCoin);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, UpdateCoin);
    }
}
