/*
 * Forwards the start and end of each 2D collision on this object to the shared SpinWheel instance,
 * passing along the assigned pointSprite.
 */
using Game.Walker;
using UnityEngine;
using UnityEngine.UI;

public class PointCollider : MonoBehaviour
{
    public Image pointSprite;

    private void OnCollisionEnter2D(Collision2D coll)
    {
        SpinWheel.Instance.HitStart(pointSprite);
    }

    private void OnCollisionExit2D(Collision2D collisionInfo)
    {
        SpinWheel.Instance.HitEnd(pointSprite);
    }
}
