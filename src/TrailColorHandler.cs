using UnityEngine;

public class TrailColorHandler : MonoBehaviour {
    public TrailRenderer TR;
    public Color[] Colors;
    private Material m;
    // Start is called before the first frame update
    private void Start() {

    }

    /// <summary>
    /// colorIndex must be in range for Colors. Renderer.materials returns per-renderer copies, so
    /// only this trail's colour changes.
    /// </summary>
    public void InitColor(int colorIndex) {
        m = TR.materials[0];
        m.SetColor("_MainCol", Colors[colorIndex]);
    }

    // Update is called once per frame
    void Update() {
        
    }
}
