using UnityEngine;

/// <summary>
/// Starts the game: loads static and user data. Kept across scenes, so other code can run
/// coroutines on it.
/// </summary>
public class GameLauncher : MonoBehaviour
{
    public static GameLauncher Instance
    {
        get;
        private set;
    }

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        GameDataManager.InitDatas();
    }
}
