/*
 * Plays or stops a particle effect when EventShowEarningUpEffect carries true or false. The
 * ParticleSystem is looked up once in Start, including on inactive children.
 */
using UnityEngine;

public class EarningUpEffectPanel : MonoBehaviour
{
    public GameObject EffectGameObject;
    private ParticleSystem effectParticle;

    private void Awake()
    {
        EventDispatcher.AddEventListener<bool>(Texts.EventShowEarningUpEffect, ShowEarningUpEffect);
    }

    void Start()
    {
        effectParticle = EffectGameObject.GetComponentInChildren<ParticleSystem>(true);
    }

    /// <summary>
    /// Events that come before Start are ignored, because effectParticle is still null then. Hiding
    /// stops the particles but leaves EffectGameObject active, so the next show only has to Play.
    /// </summary>
    private void ShowEarningUpEffect(bool show)
    {
        if (effectParticle != null)
        {
            if (show)
            {
                if (!EffectGameObject.activeSelf)
                {
                    EffectGameObject.SetActive(true);
                }
                effectParticle.Play();
            }
            else
            {
                effectParticle.Stop();
            }
        }
    }

    void Update()
    {
        
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener<bool>(Texts.EventShowEarningUpEffect, ShowEarningUpEffect);
    }
}
