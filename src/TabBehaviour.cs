using UnityEngine;

/// <summary>
/// Shows one page at a time; the tab buttons call SetCurrentTab.
/// </summary>
public class TabBehaviour : MonoBehaviour
{
    public GameObject[] Pages;

    public void SetCurrentTab(int index)
    {
        for (int i = 0; i < Pages.Length; i++)
        {
            Pages[i].SetActive(i == index);
        }
    }
}
