// The start: does the host's part. It lays out the scene that the scripts expect and runs one frame
// for each typed command, printing what the screen shows after it.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Start assigns this, and Run, Field and View read it, so Start must run before any of them.
    /// </summary>
    public static CameraScript Camera;

    /// <summary>Card sections laid out along x: name, start x and card count.</summary>
    private static readonly (string name, int x, int count)[] Sections =
    {
        ("Element", 0, 60), ("Monoatomic", 900, 22), ("Monatomic", 1230, 15),
        ("VariableCharge", 1455, 14), ("Polyatomic", 1665, 36), ("StrongAcid", 2205, 7),
    };

    /// <summary>Lays out the scene and runs its first frame.</summary>
    public static CameraScript Start()
    {
        // Empties the list that Frame walks and View searches, so these only see what this layout
        // adds afterwards.
        Engine.objects.Clear();
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 1, -10);
        Camera = camera.AddComponent<CameraScript>();
        camera.AddComponent<CameraScript.Example>();
        for (int i = 1; i <= 10; i++)
        {
            // Reflection fills the public fields Button1 to Button10 of CameraScript by name; for
            // i = 4, the field "Button4" gets a Button on an object named "Button4".
            typeof(CameraScript).GetField("Button" + i).SetValue(Camera, Add<Button>("Button" + i));
        }
        // slider1 spans 1 to 60 and starts at its top, slider2 spans 0 to 60 and starts at 0, and
        // slider3 picks 1 to 3.
        Camera.slider1 = Slider("slider1", 1, 60, 60);
        Camera.slider2 = Slider("slider2", 0, 60, 0);
        Camera.slider3 = Slider("slider3", 1, 3, 1);
        Camera.randomizeHigh = 60;
        Camera.randomizeLow = 0;
        Camera.text1 = Add<Text>("text1");
        Camera.text2 = Add<Text>("text2");
        Camera.text3 = Add<Text>("text3");
        Camera.cardNumberText = Add<Text>("cardNumberText");
        // Each card stands 15 apart from the start x of its section, so Polyatomic3 sits at 1665 +
        // 15 * 2 = 1695.
        foreach ((string name, int x, int count) in Sections)
        {
            for (int n = 1; n <= count; n++)
            {
                new GameObject(name + n).transform.position = new Vector3(x + 15 * (n - 1), 0, 0);
            }
        }
        for (int n = 1; n <= 6; n++)
        {
            GameObject line = new GameObject("Number" + n);
            // The six lines share x 2310 and step down 0.72 from y 2.28, so Number6 sits at 2.28 -
            // 0.72 * 5 = -1.32.
            line.transform.position = new Vector3(2310, 2.28f - 0.72f * (n - 1), 0);
            line.AddComponent<TextMesh>();
            line.AddComponent<Guidlines>();
        }
        Add<Table>("Table").mainCamera = camera.transform;
        // With no key and no mouse, this frame calls Start and then Update on each MonoBehaviour.
        Engine.Frame(null, false, false);
        return Camera;
    }

    private static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static Slider Slider(string name, float min, float max, float value)
    {
        Slider slider = Add<Slider>(name);
        slider.minValue = min;
        slider.maxValue = max;
        slider.value = value;
        return slider;
    }

    /// <summary>
    /// Runs one frame for a typed command: a key as the scripts name it, "click N" or "slider N V".
    /// </summary>
    public static void Run(string command)
    {
        string[] words = command.Split(' ');
        // "click 3" reads the field Button3; a missing field or non-Button value fails the match
        // and falls through to the key branch.
        if (words.Length == 2 && words[0] == "click" && Field("Button" + words[1]) is Button button)
        {
            button.onClick.Invoke();
            // The click's frame reports the mouse as both pressed and held.
            Engine.Frame(null, true, true);
        }
        else if (words.Length == 3 && words[0] == "slider" && Field("slider" + words[1]) is Slider slider && float.TryParse(words[2], out float value))
        {
            // Only a value that float.TryParse accepts reaches here; the frame then reports the
            // mouse as held but not pressed.
            slider.value = value;
            Engine.Frame(null, false, true);
        }
        else
        {
            // Any other text, including malformed click or slider commands, becomes the key for
            // Input.GetKeyDown, which compares names exactly.
            Engine.Frame(command, false, false);
        }
    }

    private static object Field(string name)
    {
        // Returns null when CameraScript has no public field of that name.
        return typeof(CameraScript).GetField(name)?.GetValue(Camera);
    }

    /// <summary>What the screen shows: camera, card or Number lines, texts and table.</summary>
    public static string View()
    {
        Vector3 position = Camera.transform.position;
        string shown = "lines";
        if (Camera.Section != "Number")
        {
            // Picks the first object whose name starts with the section and whose x equals the
            // camera's x; with no match the name part is empty.
            shown = Camera.Section + " card " + Engine.objects.Find(o => o.name.StartsWith(Camera.Section) && o.transform.position.x == position.x)?.name;
        }
        else
        {
            for (int n = 1; n <= 6; n++)
            {
                // Any color other than white prints as black.
                shown += " " + n + (GameObject.Find("Number" + n).transform.GetComponent<TextMesh>().color == Color.white ? " white" : " black");
            }
        }
        return $"camera {Format(position)} | {shown} | card {Camera.cardNumberText.text} | slider1 {Camera.text1.text} | slider2 {Camera.text2.text} | {Camera.text3.text} | table {Format(GameObject.Find("Table").transform.position)}";
    }

    private static string Format(Vector3 v)
    {
        return $"({v.x}, {v.y}, {v.z})";
    }

    public static void Main()
    {
        Start();
        Console.WriteLine(View());
        string line;
        // ReadLine returns null at end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            Run(line.Trim());
            Console.WriteLine(View());
        }
    }
}
