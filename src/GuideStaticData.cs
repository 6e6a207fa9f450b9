/*
 * Holds one guide entry's settings with no logic: its ids, trigger and complete events, prefab
 * path, target object, pass event type, special action and final-guide flag.
 */
using UnityEngine;

public class GuideStaticData {

    public int Id { get; set; }

    public int PreId { get; set; }

    public GuideEvent TriggerEvent { get; set; }

    public GuideEvent CompleteEvent { get; set; }

    public string GuidePrefabPath { get; set; }
    public GuideObject GuideObject { get; set; }
    public GuideObjectEventType PassEventType { get; set; }

    public GuideSpecialAction SpecialAction { get; set; }
    public bool IsFinalGuide { get; set; }

    public GuideStaticData() {
    }
}
