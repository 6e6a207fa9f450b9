/*
 * Moves objects along a LeanTween spline built from scene transforms and keeps the spline
 * following those transforms. Start copies the Points positions into pointPositions and builds the
 * spline. MoveTarget starts a there-and-back tween for each object and records it in MoveObjects.
 * Update rebuilds the spline when the first point has moved and points every recorded tween at the
 * new spline.
 */
using System.Collections.Generic;
using UnityEngine;

public class UFORunPathManager : MonoBehaviour {
    public Transform[] Points;
    public static UFORunPathManager Instance { get; private set; }
    public Vector3[] pointPositions;
    private LTSpline visualizePath;
    private Dictionary<GameObject, LTDescr> MoveObjects = new Dictionary<GameObject, LTDescr>();

    private void Awake() {
        // If several instances exist, the one whose Awake runs last wins.
        Instance = this;
    }
    // Start is called before the first frame update
    void Start() {
        // Two extra slots hold copies of the first and last points, because LeanTween splines
        // treat the end entries as control points. For Points A, B, C the array becomes A, A, B,
        // C, C.
        pointPositions = new Vector3[Points.Length + 2];
        UpdatePath();
        visualizePath = new LTSpline(pointPositions);
    }

    private void UpdatePath() {
        pointPositions[0] = Points[0].position;
        for (int i = 0; i < Points.Length; i++) {
            pointPositions[i + 1] = Points[i].position;
        }
        pointPositions[pointPositions.Length - 1] = Points[Points.Length - 1].position;
    }

    public void MoveTarget(GameObject go, float duration,System.Action onComplete) {
        LTDescr ltd = LeanTween.moveSpline(go, visualizePath, duration);
        // Ping-pongs once and completes on each repeat. The first completion mirrors the object on
        // x and swaps in onComplete, so the caller's callback runs on a later completion, not on
        // reaching the far end.
        ltd.setLoopPingPong(1).setOnCompleteOnRepeat(true).setOnComplete(() => {
            go.transform.localScale = new Vector3(-1, 1, 1);
            ltd.setOnComplete(onComplete);
        });
        // Moving the same object again overwrites its entry.
        MoveObjects[go] = ltd;
    }

    public void StopMoveTarget(GameObject go) {
        // Pauses every tween on go, not only the spline move.
        LeanTween.pause(go);
        MoveObjects.Remove(go);
    }
    // Update is called once per frame
    void Update() {

        // Only movement of the first point is detected; moving other points alone does not rebuild
        // the path.
        if(Points[0].position != pointPositions[0]) {
            UpdatePath();
            visualizePath = new LTSpline(pointPositions);
            foreach (var item in MoveObjects) {
                // Swapping the spline on live tweens lets them continue along the moved path
                // without restarting.
                item.Value._optional.spline = visualizePath;
            }
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        // Null until Start runs, so nothing is drawn outside play mode.
        if (visualizePath != null)
        {
            visualizePath.gizmoDraw(-1f);

        }
    }
}
