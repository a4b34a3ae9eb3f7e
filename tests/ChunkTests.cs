/*
 * Tests how regions of a Level move blocks and how they count as empty or full. Each test builds a
 * Level, links the two regions with AddNeighbour before calling MoveTo, then checks
 * GetBlocksColors and the BlockChange list queued on a GameController.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ChunkTests
{
    [Fact]
    public void MoveToAnotherRegionFillsTheTargetAndQueuesTheRecolours()
    {
        Level level = new Level(new Levels().levels["classic"][0]);
        GameController game = new GameObject("game").AddComponent<GameController>();
        level.chunks[0].AddNeighbour(level.chunks[1]);

        Assert.True(level.chunks[0].MoveTo(game, level.chunks[1], 0));

        Assert.Equal(new List<List<int>> { new() { -1, -1, -1 }, new() { -1, 0, -1 }, new() { -1, -1, -1 } }, level.GetBlocksColors());
        // The source cell is cleared before the target cell is filled, and the changes are queued
        // in that order.
        Assert.Equal(new[] { new BlockChange(2, 1, -1, 0.05f), new BlockChange(1, 1, 0, 0.05f) }, game.changes);
    }

    [Fact]
    public void MoveToAnotherRegionEmptiesTheSourceIntoTheFirstFreeCells()
    {
        // Region 0 is cells 0,0 (colour 1) and 0,1 (empty); region 1 is 0,2 (colour 1), 0,3 and
        // 0,4 (empty).
        Level level = new Level(new List<List<int>> { new() { 0, 0, 1, 1, 1 } }, new List<List<int>> { new() { 1, -1, 1, -1, -1 } }, 2);
        GameController game = new GameObject("game").AddComponent<GameController>();
        level.chunks[0].AddNeighbour(level.chunks[1]);

        Assert.True(level.chunks[0].MoveTo(game, level.chunks[1], 1));

        Assert.Equal(new List<List<int>> { new() { -1, -1, 1, 1, -1 } }, level.GetBlocksColors());
        // The block leaves 0,0 and lands in 0,3, the first empty cell of region 1; 0,4 stays
        // empty.
        Assert.Equal(new[] { new BlockChange(0, 0, -1, 0.05f), new BlockChange(0, 3, 1, 0.05f) }, game.changes);
    }

    [Fact]
    public void RegionsWithNoCellsOrOnlyEmptyCellsAreBothEmptyAndFull()
    {
        Level level = new Level(new List<List<int>> { new() { 0, 0, 1, 1, 2, 2 } }, new List<List<int>> { new() { -1, -1, 2, -1, 1, 1 } }, 4);

        // Region 0 has only empty cells, region 1 has one coloured and one empty cell, region 2 is
        // all coloured, and region 3 has no cells.
        Assert.Equal(new[] { true, false, false, true }, level.chunks.Select(chunk => chunk.isEmpty()));
        Assert.Equal(new[] { true, false, true, true }, level.chunks.Select(chunk => chunk.isFull()));
    }
}
