using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills a grid with copies of its first child. The copies are made and handed to
/// updateChildrenCallback in the same Update, so none is left without data.
/// </summary>
public class InfinityGridLayoutGroup : MonoBehaviour
{
    public Action<int, Transform> updateChildrenCallback;

    private GameObject template;
    private List<GameObject> items = new List<GameObject>();
    private int amount;
    private bool dirty;

    private void Awake()
    {
        template = transform.GetChild(0).gameObject;
        template.SetActive(false);
    }

    /// <summary>
    /// Takes effect on the next Update that has a callback.
    /// </summary>
    public void SetAmount(int amount)
    {
        this.amount = amount;
        dirty = true;
    }

    private void Update()
    {
        if (!dirty || updateChildrenCallback == null)
        {
            return;
        }
        dirty = false;

        while (items.Count < amount)
        {
            GameObject item = Instantiate(template, transform);
            item.SetActive(true);
            items.Add(item);
        }
        while (items.Count > amount)
        {
            Destroy(items[items.Count - 1]);
            items.RemoveAt(items.Count - 1);
        }
        for (int i = 0; i < amount; i++)
        {
            updateChildrenCallback(i, items[i].transform);
        }
    }
}
