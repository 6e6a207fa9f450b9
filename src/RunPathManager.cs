/*
 * Builds a looping spline through the Points transforms and moves objects along it with LeanTween.
 * Each object's tween is kept by object, so when Update rebuilds the path every running tween is
 * pointed at the new spline.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class RunPathManager : MonoBehaviour
{
    public static RunPathManager Instance { get; private set; }
    void Awake()
    {
        Instance = this;
    }

    public Transform[] Points;

    public Vector3[] pointPositions;

    private LTSpline visualizePath;

    Dictionary<GameObject, LTDescr> MoveObjects = new Dictionary<GameObject, LTDescr>();
    // Use this for initialization
    void Start()
    {
        // Three extra slots: the first point is copied to the front and twice to the end. For
        // points A, B, C the array is A, A, B, C, A, A, so the spline runs from A through B and C
        // back to A, with the outer entries as end control points.
        pointPositions = new Vector3[Points.Length + 3];
        UpdatePath();
        visualizePath = new LTSpline(pointPositions);
    }

    private void UpdatePath()
    {
        pointPositions[0] = Points[0].position;
        for (int i = 0; i < Points.Length; i++)
        {
            pointPositions[i + 1] = Points[i].position;
        }
        pointPositions[pointPositions.Length - 2] = Points[0].position;
        pointPositions[pointPositions.Length - 1] = Points[0].position;
    }

    public void MoveTarget(GameObject go, float duration, float delay = 0)
    {
        // Repeats forever until StopMoveTarget pauses it.
        var moveDescr = LeanTween.moveSpline(go, visualizePath, duration).setDelay(delay).setUseManualTime(true).setRepeat(-1);
        MoveObjects[go] = moveDescr;
    }

    public void StopMoveTarget(GameObject go)
    {
        LeanTween.pause(go);
        MoveObjects.Remove(go);
    }

    // Update is called once per frame
    void Update()
    {
        // Only a move of the first point triggers a rebuild.
        if (Points[0].position != pointPositions[0])
        {
            UpdatePath();
            visualizePath = new LTSpline(pointPositions);
            foreach (var item in MoveObjects)
            {
                item.Value._optional.spline = visualizePath;
            }
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        if (visualizePath != null)
        {
            visualizePath.gizmoDraw();
        }
    }
}
