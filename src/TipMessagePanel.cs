/*
 * Displays tip text sent through EventShowTipMessage and replays the tip animation. The listener
 * is added in Awake and removed in OnDestroy with the same method, so it stays registered while
 * the panel is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipMessagePanel : MonoBehaviour {
    public Animation tipAnimation;
    public Text TextContent;
    // Start is called before the first frame update
    private void Awake() {
        EventDispatcher.AddEventListener<string>(Texts.EventShowTipMessage, ShowContent);
    }

    private void Start() {

    }

    private void ShowContent(string content) {
        TextContent.text = content;
        // Stopping first makes each new tip restart the animation from the beginning.
        if (tipAnimation.isPlaying) {
            tipAnimation.Stop();
        }
        tipAnimation.Play();
    }

    // Update is called once per frame
    private void Update() {
        
    }

    private void OnDestroy() {
        EventDispatcher.RemoveEventListener<string>(Texts.EventShowTipMessage, ShowContent);
    }
}
