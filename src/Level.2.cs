/*
 * Builds a paged 3×3 grid of level-select buttons for the current level set and keeps the player's
 * choices in PlayerPrefs. Start reads the set name, the saved page and the unlock count, looks up
 * the level total in Sets, then calls BuildClass. Left and Right change the page, destroy every
 * tracked button and rebuild. Clicking an unlocked button stores the level number and the set,
 * then loads the Game scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelsController : MonoBehaviour
{
    [SerializeField] private Text pageText;
    public int page = 1;
    private readonly int maxX = 3;
    private readonly int maxY = 3;
    private readonly int maxLevelsInPage = 9;
    private int maxLevels = 1;
    public string set;
    public int unlock;
    /// <summary>
    /// Holds every button spawned by BuildClass, so a page change destroys exactly these before
    /// rebuilding.
    /// </summary>
    private readonly List<GameObject> buttons = new();
    [SerializeField] private GameObject model;
    [SerializeField] private Transform levels;
    public SceneTool sceneTool;

    private void Start()
    {
        Enter.anim.speed = 1;
        //get set
        set = PlayerPrefs.GetString("Set", "classic");

        //levels
        page = PlayerPrefs.GetInt("Level_Page_" + set, 1);
        pageText.text = page.ToString();
        // set must be a key of Sets.sets; only "classic" is defined, giving 45 levels over 5 pages
        // of 9.
        maxLevels = new Sets().sets[set].maxCount;

        unlock = PlayerPrefs.GetInt("Level_Unlock_" + set, 1);
        BuildClass();
    }

    ///<summary>生成按钮</summary>
    public void BuildClass()
    {
        //y行
        for (int j = 0; j < maxY; j++)
        {
            //x行
            for (int i = 0; i < maxX; i++)
            {
                // Stops the row once past the nine slots or past the last level; break leaves only
                // the inner loop, but later rows then stop at once too. Example: page 5 of 45
                // levels fills slots 0 to 8 as levels 37 to 45.
                if ((j * maxX) + i >= maxLevelsInPage || (j * maxX) + i + (page - 1) * maxLevelsInPage >= maxLevels) break;

                //生成
                GameObject level = Instantiate(model, levels, false);
                buttons.Add(level);
                //修改位置
                Transform pos = level.transform;
                Text text = level.transform.Find("Text").gameObject.GetComponent<Text>();
                int levelnum = (j * maxX) + i + (page - 1) * maxLevelsInPage + 1;
                text.text = levelnum.ToString();

                Button button = level.GetComponent<Button>();
                // Levels up to unlock are playable; those strictly below it also get the passed
                // tint.
                if (levelnum <= unlock)
                {
                    //已通过的关卡
                    if (levelnum < unlock)
                    {
                        level.GetComponent<Image>().color = new Color(0.99607843f, 1, 0);
                    }
                    //主动绑定
                    button.onClick.AddListener(() =>
                    {
                        // levelnum is declared inside the loop, so each closure keeps its own
                        // number.
                        SetLevelNum(levelnum);
                    });
                    button.onClick.AddListener(SetSet);
                    // Listeners run in the order added, so the level number and set are saved
                    // before the Game scene is requested.
                    button.onClick.AddListener(() =>
                    {
                        sceneTool.LoadScene("Game");
                    });
                }
                else
                {
                    button.interactable = false;
                    text.color = new(0.78431374f, 0.78431374f, 0.78431374f);
                }
                // Spreads the grid over 900 units centred on the parent: with 3 per side, columns
                // sit at x -300, 0, 300 and rows at y 300, 0, -300 from top to bottom.
                pos.localPosition = new Vector2((i - (maxX - 1) / 2f) * 900 / maxX, -(j - (maxY - 1) / 2f) * 900 / maxY);
            }
        }

    }

    ///<summary>翻页（左）</summary>
    public void Left()
    {
        // At page 1 the page stays put, but the buttons are still rebuilt and the page saved
        // again.
        if (page > 1)
        {
            page--;
        }

        foreach (GameObject gameObject in buttons)
        {
            Destroy(gameObject);
        }
        buttons.Clear();

        BuildClass();

        pageText.text = page.ToString();
        PlayerPrefs.SetInt("Level_Page_" + set, page);
    }

    ///<summary>翻页（右）</summary>
    public void Right()
    {
        // Advances only while levels remain past this page: with 45 levels, page 5 tests 45 < 45,
        // so it stays.
        if (page * maxLevelsInPage < maxLevels)
        {
            page++;
        }

        foreach (GameObject gameObject in buttons)
        {
            Destroy(gameObject);
        }
        buttons.Clear();

        BuildClass();

        pageText.text = page.ToString();
        PlayerPrefs.SetInt("Level_Page_" + set, page);
    }

    ///<summary>修改关卡数</summary>
    public void SetLevelNum(int n)
    {
        PlayerPrefs.SetInt("Level_Num", n);
    }

    ///<summary>设置模式</summary>
    public void SetSet()
    {
        PlayerPrefs.SetString("Set", set);
    }
}

internal class Set
{
    public string name;
    public int maxCount;
}

internal class Set_Classic : Set
{
    public Set_Classic()
    {
        name = "classic";
        maxCount = 45;
    }
}

internal class Sets
{
    /// <summary>
    /// Each new Sets builds its own dictionary; keys are the names stored under the Set preference.
    /// </summary>
    public Dictionary<string, Set> sets = new()
    {
        {
            "classic", new Set_Classic()
        }
    };
}
