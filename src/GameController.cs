/*
 * Runs one puzzle level on a Unity UI canvas. Start reads the set and level number from
 * PlayerPrefs, copies the level data, builds cell images, border buttons and corner marks, then
 * queues a reveal. Input selects a cell, swaps colours within a region or calls Chunk.MoveTo,
 * saving a colour snapshot first for undo. The model changes at once, while the shared changes
 * queue is drawn one cell per coroutine from Update; isPlaying blocks input and undo during each
 * step. When every region is full or empty, the next level unlocks and the finish panel follows
 * once the queue drains.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Start builds its own Level from one entry, so play never changes the Blocks of these stored
    /// levels.
    /// </summary>
    static Levels levels = new Levels();

    public static GameController gameController;//方便全局访问

    private Level level;//当前Level的数据类
    private string set;
    private int num;//当前关卡数
    /// <summary>
    /// 1-based index into timerset; the default 3 selects factor 1.
    /// </summary>
    private int animTime;//动画速度系数

    [SerializeField] private Text levelnumModel;//当前关卡数模板
    [SerializeField] private GameObject blockModel;//色块模板
    [SerializeField] private GameObject lineModel;//边框模板
    [SerializeField] private GameObject littleBlockModel;//小框模板
    [SerializeField] private Transform blocks;//色块父物体
    [SerializeField] private Transform blocksLine;//边框父物体
    [SerializeField] private Transform littleblocks;//小框父物体
    /// <summary>
    /// 900 / minLen gives the cell size in canvas units, e.g. 900 / 5 = 180.
    /// </summary>
    private int minLen;//当前关卡的较小边

    public List<Sprite> BlockImage;//不同边框
    /// <summary>
    /// Indexed [row][column] like level.blocks, so BlockChange x and y address it directly.
    /// </summary>
    private List<List<GameObject>> blocksInGame = new List<List<GameObject>>();//储存gameobject色块们的

    //单色块变化
    public List<BlockChange> changes = new List<BlockChange>();
    /// <summary>
    /// Delay multipliers picked by animTime, which must lie between 1 and 5.
    /// </summary>
    private float[] timerset = new float[] { 0.1f, 0.5f, 1f, 1.375f, 1.75f };

    private bool isPlaying;//动画了么

    private Block chosen;//选中的色块们
    public GameObject select;//选中的框框
    private int chosenX;//选中的块的坐标
    private int chosenY;

    public Transform wrongInput;//错误输入的空空框框
    private bool hasWrongInput;//是否正在展示错误输入的框框
    private Coroutine wrongCoroutine;//同名
    private bool finish;//通关了没？

    /// <summary>
    /// Snapshots of all colours as [move][row][column], pushed before each move and popped by undo.
    /// </summary>
    private List<List<List<int>>> withdrawdata = new List<List<List<int>>>();//用于撤回的储存
    public GameObject uiFinished;//是否显示下一关按键
    public Text tutorialText;//教程文本
    public GameObject tutorialObject;//教程对象
    public Button withdraw;//撤回按键
    public GameObject warningObject;//警告文本框模板
    public GameObject msg;//文本框对象

    // Start is called before the first frame update
    private void Start()
    {
        Enter.anim.speed = 0;
        if (levels == null)//这其实没用
        {
            levels = new Levels();
        }
        gameController = this;

        set = PlayerPrefs.GetString("Set", "wrong");
        num = PlayerPrefs.GetInt("Level_Num", -1);
        Debug.Log(num);
        // Stops before any board is built if the set is unknown or the number is missing or below
        // 1.
        if (set == "wrong" || num < 1 || !levels.levels.ContainsKey(set))
        {//检测是否合法关卡
            TellBug("不存在的关卡。");
            return;
        }

        // Level_Unlock_<set> holds the highest playable number, 1 by default.
        if (num > PlayerPrefs.GetInt("Level_Unlock_" + set, 1))
        {//检测关卡是否解锁
            TellBug("未解锁。");
            return;
        }
        animTime = PlayerPrefs.GetInt("Setting_AnimTime", 3);
        // num is 1-based, the list 0-based; the copy gives this play its own Block and Chunk
        // objects.
        level = new Level(levels.levels[set][num - 1]);
        levelnumModel.text = num.ToString();
        BuildBlocks();
        Tutorials();
        AddChange();
        // No snapshot exists yet, so this disables the withdraw button.
        ReFresh();
    }

    private void BuildBlocks()
    {
        int GreyLine = PlayerPrefs.GetInt("Setting_GreyLine", 0);
        int height = level.chunksLocation.Count;//高度
        int width = level.chunksLocation[0].Count;//宽度
        minLen = height > width ? width : height;//较小边值

        // E.g. a 5 x 7 board has minLen 5, so cells are 180 units and the 5-cell side spans 900.
        float blockSpacing = 900f / minLen;//一个单位的空间

        select.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing, blockSpacing);
        wrongInput.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing * 0.9f, blockSpacing * 0.9f);

        //生成格子
        for (int i = 0; i < height; i++)//Make blocks
        {
            blocksInGame.Add(new List<GameObject>());
            for (int j = 0; j < width; j++)
            {
                GameObject block = Instantiate(blockModel, blocks, false);//色块
                blocksInGame[i].Add(block);
                // Positions centre on minLen, not each axis length, so a non-square board is
                // offset along its longer side.
                block.transform.localPosition = new Vector2((j - (minLen - 1) / 2f) * 900f / minLen, -(i - (minLen - 1) / 2f) * 900f / minLen);
                block.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing, blockSpacing);
                block.GetComponent<Image>().sprite = GetBlockImage(i, j);//获得这个色块样式
                // Order is [left, bottom, right, top].
                bool[] borders = GetBorder(i, j);//边框
                GameObject borderLine = Instantiate(lineModel, blocksLine, false);
                borderLine.transform.localPosition = new Vector2((j - (minLen - 1) / 2f) * 900f / minLen, -(i - (minLen - 1) / 2f) * 900f / minLen);
                borderLine.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing, blockSpacing);
                if (GreyLine == 1)
                {//灰边线设置
                    borderLine.GetComponent<Image>().color = new Vector4(0, 0, 0, 20f / 255f);
                }

                //生成四个角上可能的小方块
                if (!borders[0] && !borders[1] && GetBorder(i, j - 1)[1] && GetBorder(i + 1, j)[0])
                {
                    GameObject littleBorder = Instantiate(littleBlockModel, littleblocks, false);
                    // An eighth of a cell, moved a sixteenth (half its size) off the cell's edge
                    // lines.
                    littleBorder.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing / 8, blockSpacing / 8);
                    littleBorder.transform.localPosition = new Vector2((j - minLen / 2f + 1) * blockSpacing - blockSpacing / 16, -(i - minLen / 2f) * blockSpacing - blockSpacing / 16);
                }
                if (!borders[0] && !borders[3] && GetBorder(i, j - 1)[3] && GetBorder(i - 1, j)[0])
                {
                    GameObject littleBorder = Instantiate(littleBlockModel, littleblocks, false);
                    littleBorder.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing / 8, blockSpacing / 8);
                    littleBorder.transform.localPosition = new Vector2((j - minLen / 2f) * blockSpacing + blockSpacing / 16, -(i - minLen / 2f) * blockSpacing - blockSpacing / 16);
                }
                if (!borders[2] && !borders[1] && GetBorder(i, j + 1)[1] && GetBorder(i + 1, j)[2])
                {
                    GameObject littleBorder = Instantiate(littleBlockModel, littleblocks, false);
                    littleBorder.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing / 8, blockSpacing / 8);
                    littleBorder.transform.localPosition = new Vector2((j - minLen / 2f + 1) * blockSpacing - blockSpacing / 16, -(i - minLen / 2f + 1) * blockSpacing + blockSpacing / 16);
                }
                if (!borders[2] && !borders[3] && GetBorder(i, j + 1)[3] && GetBorder(i - 1, j)[2])
                {
                    GameObject littleBorder = Instantiate(littleBlockModel, littleblocks, false);
                    littleBorder.GetComponent<RectTransform>().sizeDelta = new Vector2(blockSpacing / 8, blockSpacing / 8);
                    littleBorder.transform.localPosition = new Vector2((j - minLen / 2f) * blockSpacing + blockSpacing / 16, -(i - minLen / 2f + 1) * blockSpacing + blockSpacing / 16);
                }

                // A for-loop variable is shared by every closure, so capturing i and j directly
                // would give every button the loop's final values.
                int a = i, b = j;
                borderLine.GetComponent<Button>().onClick.AddListener(() =>
                {//监听输入
                    Input(a, b);
                });
            }
        }

        //设置区块相邻
        for (int i = 0; i < height; i++)
        {
            for (int j = 0; j < width; j++)
            {
                // Cells outside every region have no Chunk; edge-adjacent cells of two regions
                // link them both ways, as each cell adds the other's region.
                if (level.blocks[i][j].belongChunk == null)
                {
                    continue;
                }
                if (i > 0)
                {
                    level.blocks[i][j].belongChunk.AddNeighbour(level.blocks[i - 1][j].belongChunk);
                }
                if (i + 1 < height)
                {
                    level.blocks[i][j].belongChunk.AddNeighbour(level.blocks[i + 1][j].belongChunk);
                }
                if (j > 0)
                {
                    level.blocks[i][j].belongChunk.AddNeighbour(level.blocks[i][j - 1].belongChunk);
                }
                if (j + 1 < width)
                {
                    level.blocks[i][j].belongChunk.AddNeighbour(level.blocks[i][j + 1].belongChunk);
                }
            }
        }
    }

    /// <summary>
    /// Each coloured cell gets delay 1 / (height * width), e.g. 0.04 s on a 5 x 5 board, so the
    /// reveal takes at most about one second before scaling.
    /// </summary>
    private void AddChange()
    {
        int height = level.chunksLocation.Count;//高度
        int width = level.chunksLocation[0].Count;//宽度
        for (int i = 0; i < height; i++)
        {
            for (int j = 0; j < width; j++)
            {
                if (level.blocks[i][j].colorId != -1)
                {
                    changes.Add(new BlockChange(i, j, level.blocks[i][j].colorId, 1f / (height * width)));
                }
            }
        }
    }

    /// <summary>
    /// Returns [left, bottom, right, top]. Top and left are borders only at the grid edge or next
    /// to a -1 cell, while bottom and right also mark any change of region, so a line between two
    /// regions comes from the upper or left cell. Callers must pass a cell inside the grid.
    /// </summary>
    public bool[] GetBorder(int i, int j)//给出边框情况来决定样式
    {
        List<List<int>> locations = level.chunksLocation;
        bool[] result = new bool[4];
        if (i >= 0 && j >= 0 && j <= locations[i].Count - 1)
        {
            if (i == 0 || locations[i - 1][j] == -1)
            {
                result[3] = true;
            }
        }
        if (i <= locations.Count - 1 && j >= 0 && j <= locations[i].Count - 1)
        {
            if (i == locations.Count - 1 || locations[i][j] != locations[i + 1][j])
            {
                result[1] = true;
            }
        }
        if (j >= 0 && i >= 0 && i <= locations.Count - 1)
        {
            if (j == 0 || locations[i][j - 1] == -1)
            {
                result[0] = true;
            }
        }
        if (j <= locations[i].Count - 1 && i >= 0 && i <= locations.Count - 1)
        {
            if (j == locations[i].Count - 1 || locations[i][j] != locations[i][j + 1])
            {
                result[2] = true;
            }
        }
        return result;
    }

    /// <summary>
    /// A bit mask from the same tests: top 4, bottom 1, left 8, right 2, so BlockImage needs 16
    /// sprites. E.g. a top-left corner cell whose right and lower neighbours are other regions gets
    /// 15.
    /// </summary>
    public Sprite GetBlockImage(int i, int j)//获得色块该长啥样样式
    {
        int id = 0;
        List<List<int>> locations = level.chunksLocation;
        if (i == 0 || locations[i - 1][j] == -1)
        {
            id += 4;
        }
        if (i == locations.Count - 1 || locations[i][j] != locations[i + 1][j])
        {
            id += 1;
        }
        if (j == 0 || locations[i][j - 1] == -1)
        {
            id += 8;
        }
        if (j == locations[i].Count - 1 || locations[i][j] != locations[i][j + 1])
        {
            id += 2;
        }
        return BlockImage[id];
    }

    private void TellBug(string message)
    {
        Debug.LogError(message);
    }

    private void Update()
    {
        // change() draws one entry and clears isPlaying, so the next frame starts the next one.
        if (!isPlaying && changes.Count != 0)
        {
            isPlaying = true;
            StartCoroutine(change());
        }

        // The branch above sets isPlaying first, so this waits for an empty queue; nothing clears
        // isPlaying afterwards, so it runs once.
        if (!isPlaying && finish)
        {
            isPlaying = true;
            StartCoroutine(FinishAnim());
        }
    }

    IEnumerator change()
    {
        float waittime = changes[0].waitTime;
        AudioController.instance.PlaySE(AudioSE.ting);
        // E.g. a 0.05 s entry at animTime 5 waits 0.05 * 1.75 = 0.0875 s.
        yield return new WaitForSeconds(waittime * timerset[animTime - 1]);
        if (changes[0].toColorId == -1)
        {
            blocksInGame[changes[0].x][changes[0].y].GetComponent<Image>().color = new Vector4(229f / 255f, 229f / 255f, 229f / 255f, 1f);
        }
        else
        {
            blocksInGame[changes[0].x][changes[0].y].GetComponent<Image>().color = level.palett[changes[0].toColorId];
        }
        yield return new WaitForEndOfFrame();
        // Removed only after drawing, so changes[0] stays the current step throughout.
        changes.RemoveAt(0);
        yield return null;
        isPlaying = false;
        if(changes.Count == 0)
        {
            ReFresh();
        }
    }

    public void Input(int x, int y)
    {
        // Ignores clicks while a step is drawn or after the level is solved.
        if (isPlaying || finish)
        {
            return;
        }
        // Clicking the selected cell deselects it; an empty cell cannot start a selection.
        if (chosen == level.blocks[x][y])
        {
            chosen = null;
        }
        else
        if (chosen == null && level.blocks[x][y].colorId != -1)
        {
            chosen = level.blocks[x][y];
            chosenX = x;
            chosenY = y;
        }
        else
        if (chosen != null)
        {
            // Same region id: the two colours swap directly, which also moves a colour into an
            // empty cell. The model changes now; the two queued entries redraw both cells.
            if (chosen.belong == level.blocks[x][y].belong)
            {
                withdrawdata.Add(level.GetBlocksColors());
                int temp = level.blocks[x][y].colorId;
                level.blocks[x][y].colorId = chosen.colorId;
                chosen.colorId = temp;
                changes.Add(new BlockChange(chosenX, chosenY, chosen.colorId, 0.05f));
                changes.Add(new BlockChange(x, y, level.blocks[x][y].colorId, 0.05f));
            }
            else
            {
                withdrawdata.Add(level.GetBlocksColors());
                // The snapshot was pushed before MoveTo and is dropped if it refuses, so undo
                // records only real moves.
                if (!chosen.belongChunk.MoveTo(this, level.blocks[x][y].belongChunk, chosen.colorId))
                {
                    withdrawdata.RemoveAt(withdrawdata.Count - 1);
                    //不能动！
                    wrongInput.localPosition = new Vector2((y - (minLen - 1) / 2f) * 900f / minLen + Random.Range(-10 + (y - minLen / 2) * 3, 10 + (y - minLen / 2) * 3), -(x - (minLen - 1) / 2f) * 900f / minLen + Random.Range(-10 + (x - minLen / 2) * 3, 10 + (x - minLen / 2) * 3));
                    if (hasWrongInput)
                    {
                        // Otherwise the earlier timer would hide this new mark too soon.
                        StopCoroutine(wrongCoroutine);
                    }
                    wrongCoroutine = StartCoroutine(WrongInputReturnBack());
                    hasWrongInput = true;
                    AudioController.instance.PlaySE(AudioSE.ding);
                }
            }
            chosen = null;
        }
        if(chosen == null)
        {
            // 8000 puts the frame far outside the 900-unit board, hiding it.
            select.transform.localPosition = new Vector2(8000,8000);
        }
        else
        {
            select.transform.localPosition = new Vector2((y - (minLen - 1) / 2f) * 900f / minLen,-(x - (minLen - 1) / 2f) * 900f / minLen);
        }

        // Checked after every click, before the queue is drawn. The unlock advances only when this
        // is the newest unlocked level, so replays leave it unchanged.
        if (Finished())
        {
            if (PlayerPrefs.GetInt("Level_Unlock_" + set, 1) == num)
            {
                PlayerPrefs.SetInt("Level_Unlock_" + set, num + 1);
            }
            finish = true;
        }
    }

    IEnumerator WrongInputReturnBack()
    {
        yield return new WaitForSeconds(0.1f);
        wrongInput.localPosition = new Vector2(8000, 8000);
        hasWrongInput = false;
    }

    public void UnChosen()
    {
        chosen = null;
        select.transform.localPosition = new Vector2(8000, 8000);
    }

    private bool Finished()
    {
        foreach (var chunk in level.chunks)
        {
            if (!chunk.isFull() && !chunk.isEmpty())
            {
                return false;
            }
        }
        return true;
    }

    private Level GetLevel()
    {
        return level;
    }

    IEnumerator FinishAnim()
    {
        yield return new WaitForSeconds(0.3f);
        uiFinished.SetActive(true);
        yield return null;
    }

    /// <summary>
    /// The reloaded Game scene reruns Start with the new Level_Num; after the set's last level the
    /// list scene loads instead.
    /// </summary>
    public void NextLevel()
    {
        if(num < levels.levels[set].Count)
        {
            PlayerPrefs.SetInt("Level_Num", num + 1);
            SceneManager.LoadScene("Game");
        }
        else
        {
            SceneManager.LoadScene("Levels");
        }

    }

    public void Tutorials()
    {
        if(set == "classic")
        {
            if(num == 1)
            {
                tutorialObject.SetActive(true);
                tutorialText.text = "<b>操作</b>\n在欧德里安中，你可以点击一个色块，再点击另一个块，实现色块的移动。";
            }
            if (num == 2)
            {
                tutorialObject.SetActive(true);
                tutorialText.text = "<b>目标</b>\n在欧德里安中，你的目标是令所有的区域都符合：没有色块，或充满某一颜色的色块。其中，*区域*是指黑色边框所框住的区域。";
            }
            if (num == 3)
            {
                tutorialObject.SetActive(true);
                tutorialText.text = "<b>移动，相邻</b>\n在欧德里安中，跨区域移动时，只能移向*相邻*区域，并且所选颜色的所有色块会*尽可能*地移向目标区域。";
            }
            if (num == 4)
            {
                tutorialObject.SetActive(true);
                tutorialText.text = "<b>移动，盈缺</b>\n在欧德里安中，每次移动需要保证移动后起始区域*无*色块，或目标区域*充满*色块，否则将无法移动。";
            }
            if (num == 5)
            {
                tutorialObject.SetActive(true);
                tutorialText.text = "<b>移动，一致</b>\n在欧德里安中，需要保证每次移动的目标区域*有且仅有一种颜色*，否则将无法移动。";
            }
        }
    }

    private void ReFresh()
    {
        if (withdrawdata.Count == 0)
        {
            withdraw.interactable = false;
        }
        else
        {
            withdraw.interactable = true;
        }
    }

    /// <summary>
    /// Redraws every cell at once from the model without the queue.
    /// </summary>
    private void ReFreshBlocks()
    {
        int height = level.chunksLocation.Count;
        int width = level.chunksLocation[0].Count;
        for (int i = 0; i < height; i++)
        {
            for (int j = 0; j < width; j++)
            {
                if (level.blocks[i][j].colorId == -1)
                {
                    blocksInGame[i][j].GetComponent<Image>().color = new Vector4(229f / 255f, 229f / 255f, 229f / 255f, 1f);
                }
                else
                {
                    blocksInGame[i][j].GetComponent<Image>().color = level.palett[level.blocks[i][j].colorId];
                }
            }
        }
    }

    /// <summary>
    /// Needs at least one snapshot; ReFresh keeps the withdraw button disabled when there is none.
    /// </summary>
    public void WithdrawLeft()
    {
        if(isPlaying || finish)
        {
            return;
        }
        int height = level.chunksLocation.Count;
        int width = level.chunksLocation[0].Count;
        for (int i = 0; i < height; i++)
        {
            for (int j = 0; j < width; j++)
            {
                level.blocks[i][j].colorId = withdrawdata[withdrawdata.Count - 1][i][j];
            }
        }
        withdrawdata.RemoveAt(withdrawdata.Count - 1);
        ReFreshBlocks();
        ReFresh();
        UnChosen();
    }

    /// <summary>
    /// Replaces any earlier box with a copy of the template under the same parent; levels above 9
    /// show no warning.
    /// </summary>
    public void WarningMsg(string str)
    {
        if (msg != null)
        {
            Destroy(msg);
        }
        if(num <= 9)
        {
            msg = Instantiate(warningObject, warningObject.transform.parent, false);
            msg.SetActive(true);
            msg.transform.Find("Text").gameObject.GetComponent<Text>().text = str;
        }
    }
}
