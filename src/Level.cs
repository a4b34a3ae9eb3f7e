/*
 * Holds one level's board: Blocks indexed [row][column], the regions they belong to and the colour
 * palette. chunksLocation gives each cell's region id (-1 for none) and colorLocation its colour
 * id (-1 for empty); the data constructors create one Block per cell, set its position and add it
 * to chunks[id]. GameController keeps template Levels and plays a copy from Level(Level).
 */
using System.Collections.Generic;
using UnityEngine;

public class Level
{
    /// <summary>
    /// Index equals region id; chunksNum must exceed every id in chunksLocation.
    /// </summary>
    public List<Chunk> chunks = new List<Chunk>();
    public List<List<Block>> blocks = new List<List<Block>>();
    public List<List<int>> chunksLocation;
    public List<List<int>> colorLocation;
    public int chunksNum;

    /// <summary>
    /// Same [row][column] shape as blocks; GameController stores these for undo and writes them
    /// back by index.
    /// </summary>
    public List<List<int>> GetBlocksColors()
    {
        List<List<int>> result = new List<List<int>>();
        for (int i = 0; i < blocks.Count; i++)
        {
            result.Add(new List<int>());
            for (int j = 0; j < blocks[i].Count; j++)
            {
                result[i].Add(blocks[i][j].colorId);
            }
        }
        return result;
    }

    /// <summary>
    /// A colour id indexes this list, so ids 0 to 2 are valid with this default.
    /// </summary>
    public List<Color> palett = new List<Color>()
    {
        new Color(229f / 255f, 11f / 255f, 33f / 255f, 1),//Red
        new Color(9f / 255f, 145f / 255f, 229f / 255f, 1),//Blue
        new Color(229f / 255f, 229f / 255f, 9f / 255f, 1)//Yellow
    };

    public Level()
    {

    }

    /// <summary>
    /// New Blocks and Chunks keep play changes in this copy, but the layout lists and palette are
    /// the same list objects as the template's.
    /// </summary>
    public Level(Level level)
    {
        this.chunksLocation = level.chunksLocation;
        this.colorLocation = level.colorLocation;
        this.chunksNum = level.chunksNum;
        for (int i = 0; i < chunksNum; i++)
        {
            chunks.Add(new Chunk());
        }
        for (int i = 0; i < chunksLocation.Count; i++)
        {
            blocks.Add(new List<Block>());
            for (int j = 0; j < chunksLocation[i].Count; j++)
            {
                // colorLocation is read only here; play later changes Block.colorId, not the list.
                Block block = new Block(chunksLocation[i][j], colorLocation[i][j]);
                block.SetPosition(i, j);
                blocks[i].Add(block);
                if (chunksLocation[i][j] != -1)
                {
                    chunks[chunksLocation[i][j]].AddBlock(block);
                }
            }
        }
        this.palett = level.palett;
    }

    public Level(string levelcode)
    {
        
    }

    public Level(List<List<int>> chunksLocation, List<List<int>> colorLocation, int chunksNum)
    {
        this.chunksLocation = chunksLocation;
        this.colorLocation = colorLocation;
        this.chunksNum = chunksNum;
        for (int i = 0; i < chunksNum; i++)
        {
            chunks.Add(new Chunk());
        }
        for (int i = 0; i < chunksLocation.Count; i++)
        {
            blocks.Add(new List<Block>());
            for (int j = 0; j < chunksLocation[i].Count; j++)
            {
                Block block = new Block(chunksLocation[i][j], colorLocation[i][j]);
                block.SetPosition(i, j);
                blocks[i].Add(block);
                if (chunksLocation[i][j] != -1)
                {
                    chunks[chunksLocation[i][j]].AddBlock(block);
                }
            }
        }
    }

    public Level(List<List<int>> chunksLocation, List<List<int>> colorLocation, int chunksNum, List<Color> palett)
    {
        this.chunksLocation = chunksLocation;
        this.colorLocation = colorLocation;
        this.chunksNum = chunksNum;
        for (int i = 0; i < chunksNum; i++)
        {
            chunks.Add(new Chunk());
        }
        for (int i = 0; i < chunksLocation.Count; i++)
        {
            blocks.Add(new List<Block>());
            for (int j = 0; j < chunksLocation[i].Count; j++)
            {
                Block block = new Block(chunksLocation[i][j], colorLocation[i][j]);
                block.SetPosition(i, j);
                blocks[i].Add(block);
                if (chunksLocation[i][j] != -1)
                {
                    chunks[chunksLocation[i][j]].AddBlock(block);
                }
            }
        }
        // Replaces the default palette after the same build as the three-argument constructor.
        this.palett = palett;
    }
}
