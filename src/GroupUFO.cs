/*
 * Once the guide is over, sends a clickable UFO along a fixed path at a set interval, counted from
 * Start or from the last spawn. Each UFO is destroyed either when its path ends or when it is
 * clicked. A click also raises the UFO event.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupUFO : MonoBehaviour
{
    public Button UFOPrefab;

    private float lastUFOSpawnTime;
    /// <summary>
    /// Refers to the most recently spawned UFO, which DestroyUFO stops, destroys and clears.
    /// </summary>
    private GameObject UFO;
    // Use this for initialization
    void Start()
    {
        lastUFOSpawnTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (UserData.IsGuideOver && Time.time - lastUFOSpawnTime >= StaticDatas.UFOSpawnInterval)
        {
            lastUFOSpawnTime = Time.time;
            SpawnUFO();
        }
    }


    private void SpawnUFO()
    {
        UFO = Instantiate(UFOPrefab.gameObject, Vector3.zero, Quaternion.identity, transform);
        UFO.transform.position = UFORunPathManager.Instance.Points[0].position;
        UFO.GetComponent<Button>().onClick.AddListener(OnClickUFO);
        UFORunPathManager.Instance.MoveTarget(UFO, 6f, () =>
        {
            DestroyUFO();
        });
    }

    private void DestroyUFO()
    {
        UFORunPathManager.Instance.StopMoveTarget(UFO);
        Destroy(UFO);
        UFO = null;
    }

    private void OnClickUFO()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnClickUFO);
        DestroyUFO();
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
}
