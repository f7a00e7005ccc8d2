// The host's part: loads scene 0 and plays the game from typed commands, running a frame after each
// and printing what is active.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Scene 0 is built in the first frame, so the first view already lists the splash objects; the
    /// loop ends at end of input or once a command quits.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame();
        Console.WriteLine(View());
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
        // Quitting here when input simply ran out still saves PlayerPrefs, since Application.Quit
        // writes them.
        if (!Application.hasQuit)
        {
            Application.Quit();
        }
    }

    public static string Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Names match exactly and the first object in creation order wins; with no match the
        // guarded cases below fail and the command falls to default.
        var target = words.Length > 1 ? Engine.objects.Find(g => g.name == words[1]) : null;
        var button = target?.GetComponent<Button>();
        var slider = target?.GetComponent<Slider>();
        try
        {
            switch (words.FirstOrDefault())
            {
                case "click" when button != null:
                    // A click on a hidden, non-interactable or disabled button does nothing but
                    // still runs a frame, which is how locked level buttons stay shut.
                    if (target.activeInHierarchy && button.interactable && button.enabled)
                    {
                        button.onClick.Invoke();
                    }
                    break;
                case "slide" when slider != null:
                    slider.value = Number(words[2]);
                    break;
                case "drag" when target != null:
                    // The three drag messages go out back to back with the pointer moved before
                    // Drag, so the target reads the new Input.mousePosition there.
                    var touch = new Vector3(Number(words[2]), Number(words[3]), 0);
                    target.SendMessage("BeginDrag");
                    Input.mousePosition = touch;
                    target.SendMessage("Drag");
                    target.SendMessage("EndDrag");
                    break;
                case "wait":
                    // Frames of 1/32 s run while time is left: wait 0.1 runs four frames, wait 0
                    // none, and no extra frame follows.
                    for (float left = Number(words[1]); left > 0; left -= Engine.FrameTime)
                    {
                        Engine.Frame();
                    }
                    return View();
                case "quit":
                    Application.Quit();
                    return "Quit";
                default:
                    return "Unknown command or name: " + line;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            return "Unknown command or name: " + line;
        }
        Engine.Frame();
        return View();
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string View()
    {
        // Each active object becomes its name plus, where present, its text in quotes, slider
        // value, sprite size and position, and locked for a non-interactable button, as in Level3
        // locked.
        return string.Join(" | ", Engine.objects.Where(g => g.activeInHierarchy).Select(g =>
        {
            var text = g.GetComponent<Text>();
            var slider = g.GetComponent<Slider>();
            var sprite = g.GetComponent<Image>()?.overrideSprite;
            var button = g.GetComponent<Button>();
            return g.name
                + (text != null ? " '" + text.text + "'" : "")
                + (slider != null ? " " + slider.value.ToString(CultureInfo.InvariantCulture) : "")
                + (sprite != null ? " " + sprite.rect.width + "x" + sprite.rect.height + " at " + g.transform.position : "")
                + (button != null && !button.interactable ? " locked" : "");
        }));
    }
}
