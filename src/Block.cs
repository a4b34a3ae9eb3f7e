/*
 * One grid cell: its colour id, region id and region object, with row x and column y set after
 * construction.
 */
using UnityEngine;

public class Block
{
    public int colorId;//颜色
    public int belong;//KindAlig的编号
    public Chunk belongChunk;//属于的区块
    public int x;
    public int y;

    public Block(int belong, int colorId)
    {
        this.belong = belong;
        this.colorId = colorId;
    }

    public void SetPosition(int x, int y)
    {
        this.x = x;
        this.y = y;
    }
}
