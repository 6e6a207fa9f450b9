/*
 * Switches the CanvasScaler's matchWidthOrHeight between width and height, depending on whether
 * the screen is wider or narrower than the reference resolution. It checks once in Awake and again
 * whenever Screen.width or Screen.height changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScaler : MonoBehaviour
{
    private CanvasScaler scaler;
    private float standard_width;
    private float standard_height;
    /// <summary>
    /// The screen size from the last check. Update compares against it to notice rotation or window
    /// resizing.
    /// </summary>
    private float device_width;
    private float device_height;

    private void Awake()
    {
        scaler = transform.GetComponent<CanvasScaler>();
        standard_width = scaler.referenceResolution.x;
        standard_height = scaler.referenceResolution.y;

        UpdateScaler();
    }

    void Start()
    {
        
    }

    void UpdateScaler()
    {
        device_width = Screen.width;
        device_height = Screen.height;
        float standard_aspectRatio = standard_width / standard_height;
        float device_aspectRatio = device_width / device_height;

        // For example, a 1080×1920 reference gives 0.5625. A 1536×2048 screen (0.75) is wider, so
        // it matches height. A 1080×2400 screen (0.45) matches width.
        if (device_aspectRatio > standard_aspectRatio)
        {
            //为适配长屏替代方案 0-通过宽调整；1-通过高调整；0～1区间进行加权
            scaler.matchWidthOrHeight = 1;
        }
        else
        {
            scaler.matchWidthOrHeight = 0;
        }
    }


    void Update()
    {
        if (!Mathf.Approximately(device_width, Screen.width) || !Mathf.Approximately(device_height, Screen.height))
        {
            UpdateScaler();
        }
    }
}
