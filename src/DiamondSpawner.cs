using UnityEngine;

/// <summary>
/// One flying diamond or coin: moves to the target and destroys itself there.
/// </summary>
public class DiamondSpawner : MonoBehaviour
{
    public GameObject Diamond;
    public GameObject Coin;

    public void Init(Vector3 target, DiamondSpawnerType type)
    {
        Diamond.SetActive(type == DiamondSpawnerType.Diamond);
        Coin.SetActive(type == DiamondSpawnerType.Coin);
        LeanTween.move(gameObject, target, 0.5f).setDestroyOnComplete(true);
    }
}
