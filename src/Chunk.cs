/*
 * Models one bordered region of the board: its cells, the regions touching it, and the rule for
 * moving a colour between regions. Level fills it through AddBlock, GameController.BuildBlocks
 * links neighbours, and Input calls MoveTo. MoveTo rewrites colorIds at once and queues matching
 * BlockChange entries on the game, which are drawn later. isFull and isEmpty feed the win check.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chunk
{
    /// <summary>
    /// Cells in the order AddBlock received them, row-major for a Level; this decides which cells
    /// MoveTo empties or fills first.
    /// </summary>
    public List<Block> blocks = new List<Block>();
    /// <summary>
    /// Used as a set: only the keys matter, and every value stored is true.
    /// </summary>
    public Dictionary<Chunk, bool> neighbours = new Dictionary<Chunk, bool>();

    public Chunk()
    {

    }
    public void AddBlock(Block block)
    {
        blocks.Add(block);
        block.belongChunk = this;
    }
    public void AddNeighbour(Chunk chunk)
    {
        // Indexer assignment, so repeated calls for the same neighbour (one per touching cell
        // pair) add no duplicate; a cell outside every region brings null, which is no neighbour.
        if (chunk != null)
        {
            neighbours[chunk] = true;
        }
    }

    /// <summary>
    /// Moves colorId from this region into target. Target may hold only colorId and empty cells.
    /// Either target ends full, or this region ends with no cell left but empties. Otherwise it
    /// warns and returns false with no cell changed.
    /// </summary>
    public bool MoveTo(GameController game, Chunk target, int colorId)
    {
        if (target == null || !neighbours.ContainsKey(target))
        {
            GameController.gameController.WarningMsg("起始区域和目标区域并非*相邻*噢！");
            return false;
        }
        List<int> blocksColorlist = GetColorList();
        List<int> targetColorlist = target.GetColorList();

        if (targetColorlist.TrueForAll(k => k == colorId || k == -1))
        {
            // Fill case, e.g. 3 red here and 2 empty target cells: a = 2, time = min(0.05, 0.075)
            // = 0.05, two red cells here are emptied, both target cells turn red, one red stays.
            if (blocksColorlist.FindAll(k => k == colorId).Count >= targetColorlist.FindAll(k => k == -1).Count)
            {
                int a = targetColorlist.FindAll(k => k == -1).Count;
                // The per-cell delay is capped at 0.05 and shrinks for larger moves, e.g. a = 5
                // gives 0.03, so a move's 2a steps total at most 0.3 s before speed scaling.
                float time = (0.15f / a) > 0.05f ? 0.05f : (0.15f / a);
                List<Block> choosenBlocks = blocks.FindAll(k => k.colorId == colorId);
                for (int i = 0; i < a; i++)
                {
                    // Taken from the end of the list, so later cells in row-major order are
                    // emptied first.
                    choosenBlocks[choosenBlocks.Count - 1].colorId = -1;
                    game.changes.Add(new BlockChange(choosenBlocks[choosenBlocks.Count - 1].x, choosenBlocks[choosenBlocks.Count - 1].y, -1, time));
                    choosenBlocks.RemoveAt(choosenBlocks.Count - 1);
                }
                // Clears were queued above, so the animation shows cells leaving before any
                // arrive.
                target.blocks.ForEach(k =>
                {
                    if (k.colorId == -1)
                    {
                        k.colorId = colorId;
                        game.changes.Add(new BlockChange(k.x, k.y, colorId, time));
                    }
                });
                return true;
            }
            else
            {
                // Drain case: this region holds only colorId or empties, so afterwards it is
                // entirely empty.
                if (blocksColorlist.TrueForAll(k => k == colorId || k == -1))
                {
                    if (targetColorlist.FindAll(k => k == -1).Count >= blocksColorlist.FindAll(k => k == colorId).Count)
                    {
                        int a = blocksColorlist.FindAll(k => k == colorId).Count;
                        float time = (0.15f / a) > 0.05f ? 0.05f : (0.15f / a);
                        // Target empties are filled from the front of the list, top-left first.
                        List<Block> choosenBlocks = target.blocks.FindAll(k => k.colorId == -1);
                        blocks.ForEach(k =>
                        {
                            if (k.colorId == colorId)
                            {
                                k.colorId = -1;
                                game.changes.Add(new BlockChange(k.x, k.y, -1, time));
                            }
                        });
                        for (int i = 0; i < a; i++)
                        {
                            choosenBlocks[0].colorId = colorId;
                            game.changes.Add(new BlockChange(choosenBlocks[0].x, choosenBlocks[0].y, colorId, time));
                            choosenBlocks.RemoveAt(0);
                        }
                        return true;
                    }
                }
                GameController.gameController.WarningMsg("移动后，起始区域需要*无色块*，或目标区域*充满色块*！");
                return false;
            }
        }
        else
        {
            GameController.gameController.WarningMsg("目标区域只能有一种颜色！");
            return false;
        }
    }

    public List<int> GetColorList()
    {
        List<int> result = new List<int>();
        blocks.ForEach(k =>
        {
            result.Add(k.colorId);
        });
        return result;
    }

    public bool isEmpty()
    {
        if (blocks.Count == 0)
        {
            return true;
        }
        return GetColorList().TrueForAll(k => k == -1);
    }

    /// <summary>
    /// Compares every cell with the first one's colour id; -1 is compared like any colour, so an
    /// all-empty region also counts as full, as does one with no cells.
    /// </summary>
    public bool isFull()
    {
        if (blocks.Count == 0)
        {
            return true;
        }

        int colorId = GetColorList()[0];
        return GetColorList().TrueForAll(k => k == colorId);
    }
}
