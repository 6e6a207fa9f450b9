/*
 * Drives one flying plane sprite. Init sets its image and spawns a coloured trail, FlyARound hands
 * the object to RunPathManager for a timed lap, and Update keeps the trail on the sprite until a
 * return begins. Return and ReturnAndBeMerged both stop path movement, destroy the trail and tween
 * back to the parked plane in 0.1 seconds; Return calls plane.OnCompleteReturn after the tween,
 * the other immediately. plane must be set before Init.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.Walker;

public class FlyPlane : MonoBehaviour
{
    public Image ImgFlyPlane;
    public TrailRenderer TrailPrefab;

    [HideInInspector]
    public Plane plane;

    private TrailRenderer trail;
    [HideInInspector]
    public bool getStart;
    [HideInInspector]
    public bool returning;

    public void Init()
    {
        ImgFlyPlane.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + plane.Info.Id);
        trail = Instantiate(TrailPrefab, Vector3.zero, Quaternion.identity, UIManager.Instance.FlyTrailPanel);
        trail.transform.localScale = Vector3.one;
        trail.Clear();
        // Levels start at 1, so level 1 selects colour index 0.
        trail.GetComponent<TrailColorHandler>().InitColor(plane.Info.Level - 1);
    }

    private void Update()
    {
        // Unity overloads trail != null, so this is also false once the trail object has been
        // destroyed.
        if (!returning && trail != null && trail.gameObject != null)
        {
            trail.transform.position = transform.position;
        }
    }

    public void FlyARound(float delay = 0)
    {
        RunPathManager.Instance.MoveTarget(gameObject, plane.Info.OneRoundDuration, delay);
    }

    public void ReturnAndBeMerged()
    {
        Destroy(trail.gameObject);
        RunPathManager.Instance.StopMoveTarget(gameObject);
        plane.OnCompleteReturn();
        LeanTween.move(gameObject, plane.transform.position, 0.1f).setDestroyOnComplete(true);
    }

    public void Return()
    {
        returning = true;
        Destroy(trail.gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_FlyReturn, 1);
        RunPathManager.Instance.StopMoveTarget(gameObject);
        LeanTween.move(gameObject, plane.transform.position, 0.1f).setOnComplete(CompleteReturn);
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.StopFly);
        }
    }

    void CompleteReturn()
    {
        returning = false;
        Destroy(gameObject);
        plane.OnCompleteReturn();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Touching the finish collider counts one completed lap on the owning plane.
        if (col.tag == "FinishGoal")
        {
            plane.FinishRound();
        }
    }
}
