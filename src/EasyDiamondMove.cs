/*
 * Shows a burst of diamond sprites flying between two screen points. Any code can start it by
 * raising EventSpawnUIDiamonds with an EasyDiamondParameter. Each event starts its own coroutine,
 * so several bursts can run at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EasyDiamondMove : MonoBehaviour
{
    public GameObject DiamondSpawnerPrefab;

    void Start()
    {
        EventDispatcher.AddEventListener<EasyDiamondParameter>(Texts.EventSpawnUIDiamonds, Play);
    }

    void Update()
    {
        
    }

    void Play(EasyDiamondParameter parameter)
    {
        StartCoroutine(PlayDiamondEffect(parameter.SpawnPosition, parameter.TargetPosition, parameter.Type));
    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so 8 to 11 spawners are made. They come
    /// 0.02 seconds apart, which spreads a burst over about 0.16 to 0.22 seconds.
    /// </summary>
    IEnumerator PlayDiamondEffect(Vector3 spawnPosition, Vector3 targetPosition, DiamondSpawnerType type)
    {
        int count = UnityEngine.Random.Range(8, 12);
        for (int i = 0; i < count; i++)
        {
            // Spawners are parented to this object, so they sit in its UI hierarchy.
            var go = Instantiate(DiamondSpawnerPrefab, spawnPosition, Quaternion.identity, transform);
            var diamond = go.GetComponent<DiamondSpawner>();
            diamond.Init(targetPosition,type);
            yield return new WaitForSeconds(0.02f);
        }
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener<EasyDiamondParameter>(Texts.EventSpawnUIDiamonds, Play);
    }
}

/// <summary>
/// Event payload that says where the burst starts, where it flies to, and which DiamondSpawnerType
/// to show.
/// </summary>
public class EasyDiamondParameter
{
    public Vector3 SpawnPosition;
    public Vector3 TargetPosition;
    public DiamondSpawnerType Type;

    public EasyDiamondParameter(Vector3 spawnPosition, Vector3 targetPosition, DiamondSpawnerType type)
    {
        SpawnPosition = spawnPosition;
        TargetPosition = targetPosition;
        Type = type;
    }
}
