/*
 * Re-centers a UIGrid each frame around the position it had at Start, using how many children are
 * currently active. Horizontal grids shift left by half the span of one row and, with growUp, rise
 * one cell height per extra row. Vertical grids shift up by half the span of one column.
 */
using UnityEngine;

public class CenteredGrid : MonoBehaviour 
{
    private UIGrid grid;
    public bool growUp = false;
    private float xBase, yBase;

    void Start()
    {
        grid = GetComponent<UIGrid>();
        xBase = transform.localPosition.x;
        yBase = transform.localPosition.y;

    }

    void Update()
    {
        // Only active children are counted, so hidden cells do not widen the layout.
        int activeChildren = 0;
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                activeChildren++;
            }
        }
        if (grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            horizontalAdjust(activeChildren);
        }
        else
        {
            verticalAdjust(activeChildren);
        }
    }

    private void horizontalAdjust(int activeChildren)
    {
        // The row length is capped by maxPerLine. For example, 3 active cells with maxPerLine 5
        // and cellWidth 100 give p = 2, so offsetX = xBase - 100.
        float p = Mathf.Min(grid.maxPerLine, activeChildren);
        p--;
        float offsetX = xBase - grid.cellWidth*p*0.5f;

        float offsetY = yBase;
        if (growUp)
        {
            // For example, 7 active cells with maxPerLine 3 give ceil(2.33) = 3 rows, so tgt = 2
            // and the grid rises by two cell heights.
            float tgt = Mathf.Ceil(activeChildren/ (float) grid.maxPerLine);
            tgt--;
            offsetY = yBase + grid.cellHeight * tgt;
        }

        gameObject.transform.localPosition = new Vector3(offsetX, offsetY, 0);
    }

    private void verticalAdjust(int activeChildren)
    {
        float p = Mathf.Min(grid.maxPerLine, activeChildren);
        p--;
        // This applies the same half-span shift as the horizontal case, but along y.
        float offsetY = yBase + grid.cellHeight * p * 0.5f;
        float offsetX = xBase;
        gameObject.transform.localPosition = new Vector3(offsetX, offsetY, 0);
    }
}
