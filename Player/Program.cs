// The host's part that Unity plays at run time: loads scene 0, runs frames on the simulated clock,
// presses the buttons that typed lines name and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    public static void Main()
    {
        Program player = new Program();
        Console.Write(player.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(player.Command(line));
        }
    }

    public Program()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        Settle();
    }

    /// <summary>
    /// Runs 1 ms frames until two frames in a row end with nothing waiting, or two seconds pass.
    /// </summary>
    void Settle()
    {
        double end = Engine.time + 2;
        int idle = 0;
        while (idle < 2 && Engine.time < end)
        {
            Engine.Frame(0.001f);
            idle = Engine.busy ? 0 : idle + 1;
        }
    }

    /// <summary>
    /// Presses the button that the line names, or in the Game scene the board cell "row column"
    /// (counted from 1), then lets the frames run and returns the screen; an empty line only waits.
    /// </summary>
    public string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Button button = Buttons().Find(other => Name(other) == line.Trim());
        List<List<GameObject>> lines = Grid("Lines");
        if (words.Length == 2 && int.TryParse(words[0], out int row) && int.TryParse(words[1], out int column) && row >= 1 && row <= lines.Count && column >= 1 && column <= lines[row - 1].Count)
        {
            button = lines[row - 1][column - 1].GetComponent<Button>();
        }
        string said = "";
        if (button == null && line.Trim() != "")
        {
            said = "nothing to press: " + line + "\n";
        }
        else if (button != null && !button.interactable)
        {
            said = "can't be pressed: " + line + "\n";
        }
        else
        {
            button?.onClick.Invoke();
        }
        Settle();
        return said + Screen();
    }

    public string Screen()
    {
        StringBuilder screen = new StringBuilder();
        screen.Append("== " + Engine.sceneName + " ==");
        GameObject background = Find("background");
        if (background != null)
        {
            screen.Append("  background " + Hex(background.GetComponent<Image>().color));
        }
        GameObject dark = Find("dark");
        if (dark != null)
        {
            screen.Append("  dark mode: " + dark.GetComponent<Image>().sprite.name);
        }
        screen.AppendLine();
        foreach (GameObject gameObject in Active())
        {
            Text text = gameObject.GetComponent<Text>();
            if (text != null && gameObject.transform.parent?.GetComponent<Button>() == null)
            {
                screen.AppendLine("text: " + text.text.Replace("\n", "\n      "));
            }
        }
        screen.AppendLine("buttons: " + string.Join("  ", Buttons().Where(button => button.transform.parent?.gameObject.name != "Lines").Select(button => Name(button) + (button.interactable ? "" : "(off)"))));
        List<List<GameObject>> cells = Grid("Blocks");
        GameObject select = Find("Select");
        List<Color> palett = new Level().palett;
        foreach (List<GameObject> row in cells)
        {
            StringBuilder colours = new StringBuilder("  ");
            StringBuilder under = new StringBuilder("  ");
            foreach (GameObject cell in row)
            {
                Image image = cell.GetComponent<Image>();
                int index = palett.IndexOf(image.color);
                int sprite = int.Parse(image.sprite.name);
                colours.Append(cell.transform.localPosition.Equals(select.transform.localPosition) ? '*' : ' ');
                colours.Append(index >= 0 ? (char)('0' + index) : image.color.r == 229f / 255f ? '.' : '?');
                colours.Append((sprite & 2) != 0 ? '|' : ' ');
                under.Append((sprite & 1) != 0 ? "-- " : "   ");
            }
            screen.AppendLine(colours.ToString().TrimEnd());
            screen.AppendLine(under.ToString().TrimEnd());
        }
        screen.AppendLine("sounds: " + string.Join(", ", Engine.sounds.GroupBy(sound => sound).Select(sound => sound.Key + " x" + sound.Count())));
        screen.AppendLine("music: " + (AudioController.instance != null && AudioController.instance.audioSource.isPlaying ? "on" : "off"));
        foreach (string message in Engine.log)
        {
            screen.AppendLine("debug: " + message);
        }
        Engine.sounds.Clear();
        Engine.log.Clear();
        return screen.ToString();
    }

    static IEnumerable<GameObject> Active()
    {
        return Engine.objects.Where(gameObject => gameObject.activeInHierarchy);
    }

    static GameObject Find(string name)
    {
        return Active().FirstOrDefault(gameObject => gameObject.name == name);
    }

    static List<Button> Buttons()
    {
        return Active().Select(gameObject => gameObject.GetComponent<Button>()).Where(button => button != null).ToList();
    }

    /// <summary>
    /// A button is named by the Text it shows, or else by its object's name.
    /// </summary>
    static string Name(Button button)
    {
        Transform label = button.transform.Find("Text");
        return label != null ? label.GetComponent<Text>().text : button.gameObject.name;
    }

    /// <summary>
    /// The children of the named object in rows, top to bottom, each row left to right.
    /// </summary>
    static List<List<GameObject>> Grid(string parent)
    {
        return Active().Where(gameObject => gameObject.transform.parent?.gameObject.name == parent)
            .GroupBy(gameObject => gameObject.transform.localPosition.y).OrderByDescending(row => row.Key)
            .Select(row => row.OrderBy(gameObject => gameObject.transform.localPosition.x).ToList()).ToList();
    }

    static string Hex(Color color)
    {
        return "#" + string.Concat(new[] { color.r, color.g, color.b }.Select(part => ((int)Math.Round(part * 255)).ToString("X2")));
    }
}
