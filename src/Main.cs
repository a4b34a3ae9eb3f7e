/*
 * Shared scene helpers: sound playback, the dark-mode palette, a bootstrap that keeps objects
 * alive and opens the Main scene, scene loading, the settings labels and a self-removing warning.
 * Settings live in PlayerPrefs as 0/1 flags or small integers. Classes reach each other through
 * static fields (AudioController.instance, DarkSetter.darkSetter, Enter.anim) assigned in Start,
 * so those are null until the matching Start has run; LevelsController and SceneTool read
 * Enter.anim, so Enter must have started first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioController : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the last started instance; PlaySE plays through it rather than through this.
    /// </summary>
    public static AudioController instance;
    public AudioSource audioSource;
    public List<AudioClip> SEs;
    void Start()
    {
        instance = this;
        if (PlayerPrefs.GetInt("Setting_BGM", 1) == 0) audioSource.Stop();
    }
    public void PlaySE(int i)
    {
        // Plays only while Setting_SE is 1, on by default; i indexes SEs, and AudioSE names the
        // slots.
        if (PlayerPrefs.GetInt("Setting_SE", 1) == 1) instance.audioSource.PlayOneShot(instance.SEs[i]);
    }
    public void SetBGM(bool isplay)
    {
        if (isplay) audioSource.Play();
        else audioSource.Stop();
    }
}

public static class AudioSE
{
    /// <summary>
    /// Indices into AudioController.SEs, so the list order assigned there must match.
    /// </summary>
    public const int ting = 0;
    public const int ding = 1;
}

public class DarkSetter : MonoBehaviour
{
    public static DarkSetter darkSetter;
    public List<UnityEngine.UI.Image> UIs;
    public List<UnityEngine.UI.Image> images;
    public List<UnityEngine.UI.Image> images2;
    public List<UnityEngine.UI.Text> Texts;
    public Sprite sun;
    public Sprite moon;
    public UnityEngine.UI.Image darkSetImage;
    private void Start()
    {
        darkSetter = this;
        ReFresh();
    }
    public void ReFreshE()
    {
        int var = PlayerPrefs.GetInt("Setting_Dark", 0);
        // Squaring var minus one turns 0 into 1 and 1 into 0, so each call toggles dark mode.
        PlayerPrefs.SetInt("Setting_Dark", (var - 1) * (var - 1));

        ReFresh();
        // Refreshes this instance and the one registered in darkSetter, which may be a different
        // object with other UI lists.
        darkSetter.ReFresh();
    }
    public void ReFresh()
    {
        if (PlayerPrefs.GetInt("Setting_Dark", 0) == 1)
        {
            if (darkSetImage != null) darkSetImage.sprite = moon;
            foreach (var image in UIs)
            {
                // Every palette colour keeps the element's own alpha, so faded elements stay
                // faded.
                image.color = new Color(0.5411765f, 0.5411765f, 0.5411765f, image.color.a);
            }
            foreach (var image in images)
            {
                image.color = new Color(0, 0, 0, image.color.a);
            }
            foreach (var image in images2)
            {
                image.color = new Color(0.68235296f, 0.68235296f, 0.68235296f, image.color.a);
            }
            foreach (var text in Texts)
            {
                text.color = new Color(0.41568628f, 0.41568628f, 0.41568628f, text.color.a);
            }
        }
        else
        {
            if (darkSetImage != null) darkSetImage.sprite = sun;
            foreach (var image in UIs)
            {
                image.color = new Color(0.94509804f, 0.94509804f, 0.94509804f, image.color.a);
            }
            foreach (var image in images)
            {
                image.color = new Color(0.93333334f, 0.93333334f, 0.93333334f, image.color.a);
            }
            foreach (var image in images2)
            {
                image.color = new Color(1, 1, 1, image.color.a);
            }
            foreach (var text in Texts)
            {
                text.color = new Color(0.08627451f, 0.08627451f, 0.08627451f, text.color.a);
            }
        }
    }
}

public class Enter : MonoBehaviour
{
    public static Animator anim;
    public Animator anim_;
    public List<GameObject> DontDestroyList;
    private void Start()
    {
        // Marks the listed objects persistent before leaving the bootstrap scene, so they survive
        // the load of Main.
        DontDestroyList.ForEach(k => DontDestroyOnLoad(k));
        // Assigned before LoadScene is called, so the Start methods in later scenes find the
        // animator set.
        anim = anim_;
        SceneManager.LoadScene("Main");
    }
}

public class PlaySoundController : MonoBehaviour
{
    public void PlaySE(int i)
    {
        AudioController.instance.PlaySE(i);
    }
    public void SetBGM()
    {
        // Reapplies the stored BGM flag, on by default, so it can follow Setter.ChangeBGM and make
        // the flip audible.
        bool should = false;
        if (PlayerPrefs.GetInt("Setting_BGM", 1) == 1)
        {
            should = true;
        }
        AudioController.instance.SetBGM(should);
    }
}

public class SceneTool : MonoBehaviour
{
    public void LoadScene(int id)
    {
        SceneManager.LoadScene(id);
    }
    public void LoadScene(string name)
    {
        SceneManager.LoadScene(name);
    }
    public void SetOnAnim()
    {
        Enter.anim.speed = 1;
    }
}

public class Setter : MonoBehaviour
{
    public UnityEngine.UI.Text AnimTime;
    public UnityEngine.UI.Text SettingBorder;
    public UnityEngine.UI.Text SettingSE;
    public UnityEngine.UI.Text SettingBGM;
    public void ChangeAnimTime(int add)
    {
        int var = PlayerPrefs.GetInt("Setting_AnimTime", 3);
        // Rejects steps that leave 1 to 5 but still refreshes the label: at 5, adding 1 gives 6
        // and nothing is stored.
        if (var + add >= 1 && var + add <= 5)
        {
            PlayerPrefs.SetInt("Setting_AnimTime", var + add);
        }
        RefreshAnimTime();
    }
    void RefreshAnimTime()
    {
        int var = PlayerPrefs.GetInt("Setting_AnimTime", 3);
        // Maps the values 1 to 5 onto array slots 0 to 4; the stored value stays in range only
        // through ChangeAnimTime.
        string name = new string[] { "短", "较短", "中", "较长", "长" }[var - 1];
        AnimTime.text = "动画时长：" + name;
    }
    public void ChangeSettingBorder()
    {
        int var = PlayerPrefs.GetInt("Setting_GreyLine", 0);
        // Same squaring toggle as DarkSetter: 0 becomes 1 and 1 becomes 0.
        PlayerPrefs.SetInt("Setting_GreyLine", (var - 1) * (var - 1));
        RefreshSettingBorder();
    }
    void RefreshSettingBorder()
    {
        int var = PlayerPrefs.GetInt("Setting_GreyLine", 0);
        SettingBorder.text = "边界启用：" + (var == 1 ? "开" : "关");
    }
    public void ChangeSE()
    {
        int var = PlayerPrefs.GetInt("Setting_SE", 1);
        PlayerPrefs.SetInt("Setting_SE", (var - 1) * (var - 1));
        RefreshSE();
    }
    void RefreshSE()
    {
        int var = PlayerPrefs.GetInt("Setting_SE", 1);
        SettingSE.text = "音效：" + (var == 1 ? "开" : "关");
    }
    public void ChangeBGM()
    {
        int var = PlayerPrefs.GetInt("Setting_BGM", 1);
        PlayerPrefs.SetInt("Setting_BGM", (var - 1) * (var - 1));
        RefreshBGM();
    }
    void RefreshBGM()
    {
        int var = PlayerPrefs.GetInt("Setting_BGM", 1);
        SettingBGM.text = "音乐：" + (var == 1 ? "开" : "关");
    }
    private void Start()
    {
        RefreshSettingBorder();
        RefreshAnimTime();
        RefreshSE();
        RefreshBGM();
    }
    private void Update()
    {

    }
}

public class Warning : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(DeSelf());
    }
    IEnumerator DeSelf()
    {
        // Removes the warning object about four seconds after it starts.
        yield return new WaitForSeconds(3.95f);
        if (gameObject != null) Destroy(gameObject);
    }
}
