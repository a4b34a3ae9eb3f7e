/*
 * One queued cell redraw for the animator: row x, column y, the new colour id (-1 empties the
 * cell) and the delay before it shows.
 */
using UnityEngine;

public struct BlockChange
{
    public int x;
    public int y;
    public int toColorId;
    public float waitTime;

    public BlockChange(int x, int y, int toColorId)
    {
        this.x = x;
        this.y = y;
        this.toColorId = toColorId;
        waitTime = 0.15f;
    }
    public BlockChange(int x, int y, int toColorId, float waitTime)
    {
        this.x = x;
        this.y = y;
        this.toColorId = toColorId;
        this.waitTime = waitTime;
    }
}
