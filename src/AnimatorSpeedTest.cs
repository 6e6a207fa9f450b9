using UnityEngine;

public class AnimatorSpeedTest : MonoBehaviour {
    public Animator animator;

    private AnimatorStateInfo animatorInfo;
    // Start is called before the first frame update
    private void Start() {

    }

    // Update is called once per frame
    private void Update() {
        // Layer 0 is read every frame, so speed returns to 1 as soon as the state is no longer
        // "Test".
        animatorInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (animatorInfo.IsName("Test")) {
            animator.speed = 20;
        } else {
            animator.speed = 1;
        }
    }
}
