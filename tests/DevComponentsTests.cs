/*
 * Builds a scene by hand from the developer components, with no GameRun process, and drives them
 * directly: pointer events on a draggable, an animator play, a trail colour and sorting values.
 * The root stays inactive until every field is assigned, then one EngineLoop.Step runs a frame
 * before the checks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The developer components, in a small scene of their own.</summary>
public class DevComponentsTests
{
    [Fact]
    public void DeveloperComponentsSwapDraggablesSpeedUpTheTestStateAndStyleTrails()
    {
        var root = new GameObject("DevScene");
        root.SetActive(false);
        OnTestDrag first = Draggable(root, new Vector3(1, 0, 0));
        OnTestDrag second = Draggable(root, new Vector3(5, 0, 0));
        var animated = new GameObject("Animated");
        animated.transform.SetParent(root.transform);
        AnimatorSpeedTest speedTest = animated.AddComponent<AnimatorSpeedTest>();
        speedTest.animator = animated.AddComponent<Animator>();
        var trail = new GameObject("Trail");
        trail.transform.SetParent(root.transform);
        TrailColorHandler colors = trail.AddComponent<TrailColorHandler>();
        colors.TR = trail.AddComponent<TrailRenderer>();
        colors.Colors = new[] { Color.red, Color.green };
        ChangeSortingLayerAndOrder sorting = trail.AddComponent<ChangeSortingLayerAndOrder>();
        sorting.Layer = 3;
        sorting.Order = 9;
        root.SetActive(true);
        EngineLoop.Step();

        // pointerEnter names what lies under the pointer; with the second draggable there, ending
        // the drag swaps the two positions, 1 and 5.
        var data = new PointerEventData(null) { pointerEnter = second.gameObject };
        first.OnBeginDrag(data);
        first.OnDrag(data);
        // While a drag is under way the dragged object is drawn at half scale.
        Assert.Equal(0.5f, first.transform.localScale.x);
        first.OnEndDrag(data);
        speedTest.animator.Play("Test");
        EngineLoop.Step();
        // Index 1 picks green from Colors, checked on the trail's first material.
        colors.InitColor(1);

        Assert.Equal(5, first.transform.position.x);
        Assert.Equal(1, second.transform.position.x);
        Assert.Equal(20, speedTest.animator.speed);
        Assert.Equal(Color.green, colors.TR.materials[0].GetColor("_MainCol"));
        Assert.Equal(3, colors.TR.sortingLayerID);
        Assert.Equal(9, colors.TR.sortingOrder);

        // A drag over and off empty space (nothing under the pointer) goes back and stays draggable.
        var empty = new PointerEventData(null);
        first.OnBeginDrag(empty);
        first.OnDrag(empty);
        first.OnEndDrag(empty);
        Assert.Equal(5, first.transform.position.x);
        Assert.Equal(1, first.transform.localScale.x);
        Assert.True(first.GetComponent<Image>().raycastTarget);
    }

    private static OnTestDrag Draggable(GameObject root, Vector3 position)
    {
        var gameObject = new GameObject("Draggable", typeof(RectTransform));
        gameObject.transform.SetParent(root.transform);
        // Parented first, so the world position set here is turned into a local position under the
        // root.
        gameObject.transform.position = position;
        gameObject.AddComponent<Image>();
        return gameObject.AddComponent<OnTestDrag>();
    }
}
