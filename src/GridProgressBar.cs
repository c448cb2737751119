/*
 * Shows a count as the first children of the attached UIGrid, activating children whose index is
 * below the count and hiding the rest.
 */
using UnityEngine;

public class GridProgressBar : MonoBehaviour
{
    UIGrid grid;
    void Awake()
    {
        grid = GetComponent<UIGrid>();
    }

    void Start()
    {

    }

    void Update()
    {

    }

    public void setProgress(int current)
    {
        int childCount = grid.transform.childCount;
        GameObject star;
        for (int i = 0; i < childCount; i++)
        {
            star = grid.transform.GetChild(i).gameObject;
            // With 5 children and a count of 2, children 0 and 1 show and 2 to 4 hide.
            star.SetActive(i < current);
        }
    }
}
