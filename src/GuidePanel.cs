using UnityEngine;
using UnityEngine.UI;

public class GuidePanel : MonoBehaviour
{
    private GameObject guideGameObject;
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
        guideGameObject = Instantiate(guidePrefab, Vector3.zero, Quaternion.identity, transform);
        guideGameObject.transform.localPosition = Vector3.zero;
        guideGameObject.SetActive(true);
        if (info.StaticData.PassEventType != GuideObjectEventType.None)
        {
            PassEvent passEvent = guideGameObject.transform.GetComponentInChildren<PassEvent>();
            passEvent.Bind(info.StaticData.PassEventType, GuideManager.Instance.GuideObjectDic[info.StaticData.GuideObject]);
        }
    }

    /// <summary>
    /// Destroys only the most recently triggered guide object.
    /// </summary>
    public void FinishedGuide()
    {
        Destroy(guideGameObject);
    }
}
