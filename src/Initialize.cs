/*
 * Instantiates each prefab in ClonePrefabs once per app run. The static flag set after the first
 * Awake makes every later instance, such as one in a reloaded scene, skip the cloning.
 */
using UnityEngine;

public class Initialize : MonoBehaviour
{
    public GameObject[] ClonePrefabs;

    private static bool initializedOver = false;

    // Use this for initialization
    void Awake()
    {
        if (!initializedOver)
        {
            if (ClonePrefabs.Length > 0)
            {
                for (int i = 0; i < ClonePrefabs.Length; i++)
                {
                    Instantiate(ClonePrefabs[i], Vector3.zero, Quaternion.identity);
                }
            }
            initializedOver = true;
        }
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
