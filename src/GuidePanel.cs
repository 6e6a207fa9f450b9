using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuidePanel : MonoBehaviour
{
    private Dictionary<int, GameObject> guideGameObjects = new Dictionary<int, GameObject>();
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Loads the step's prefab under this panel; if the step has a pass event type, the guide
    /// object registered for it must already be in GuideObjectDic.
    /// </summary>
    public void TriggerGuide(GuideInfo info)
    {
        GameObject guidePrefab = Resources.Load<GameObject>(info.StaticData.GuidePrefabPath);
        GameObject guideGameObject = Instantiate(guidePrefab, Vector3.zero, Quaternion.identity, transform);
        guideGameObjects[info.Id] = guideGameObject;
        guideGameObject.transform.localPosition = Vector3.zero;
        guideGameObject.SetActive(true);
        if (info.StaticData.PassEventType != GuideObjectEventType.None)
        {
            PassEvent passEvent = guideGameObject.transform.GetComponentInChildren<PassEvent>();
            passEvent.Bind(info.StaticData.PassEventType, GuideManager.Instance.GuideObjectDic[info.StaticData.GuideObject]);
        }
    }

    /// <summary>
    /// Destroys the guide object of the finished step, which need not be the most recent one.
    /// </summary>
    public void FinishedGuide(GuideInfo info)
    {
        Destroy(guideGameObjects[info.Id]);
        guideGameObjects.Remove(info.Id);
    }
}
