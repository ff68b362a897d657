/*
 * Builds the scene in code, then drives it from standard input: "tap X Y" runs one frame with a
 * touch that begins at that pixel, and "wait S" runs S seconds of frames with no touch. After each
 * accepted command it prints the page, the menu's x and both arrow colours. BuildScene must come
 * before any frame, since it clears the engine and registers every behaviour that the frames then
 * call.
 */
using System;
using System.Globalization;

/// <summary>
/// Does the host's part: builds in code what the scene would hold, then runs frames from taps and
/// waits typed on standard input, printing the state after each.
/// </summary>
public static class Program
{
    /// <summary>
    /// Loads the scene into a clean engine: menu at x 0 with the 24 sound buttons under it (4 × 3
    /// cells of 200 × 140 pixels above y 60, page 2 one screen to the right), the two arrows in the
    /// bottom corners, the audio sources, the ad handler and MainScript.
    /// </summary>
    public static MainScript BuildScene()
    {
        // AddComponent registers each MonoBehaviour with Engine, so the clear must come first, or
        // behaviours from an earlier build would keep getting Start and Update.
        UnityEngine.Engine.Clear();
        MainScript script = new UnityEngine.GameObject("main").AddComponent<MainScript>();
        script.menu = new UnityEngine.GameObject("menu");
        script.adHandler = new UnityEngine.GameObject("adHandler");
        script.adHandler.AddComponent<AdHandler>();
        script.leftButton = Program.Texture("leftButton", null, 0f, new UnityEngine.Rect(0f, 0f, 100f, 60f));
        script.leftButton.color = new UnityEngine.Color(1f, 1f, 1f, 0.04f);
        script.rightButton = Program.Texture("rightButton", null, 0.875f, new UnityEngine.Rect(0f, 0f, 100f, 60f));
        script.rightButton.color = new UnityEngine.Color(0f, 0f, 1f, 1f);
        script.click = Program.Audio("click");
        script.swipe = Program.Audio("swipe");
        for (int n = 1; n <= 24; n++)
        {
            // Each page holds 12 cells; cell / 4 picks the row (inset y 340, 200 or 60) and cell %
            // 4 * 0.25 picks the column (0, 200, 400 or 600 pixels on an 800-wide screen). For
            // example, n = 18 gives cell 5: row 1 at y 200, column x 0.25, and (n - 1) / 12 = 1 in
            // integer division, so x = 1.25.
            int cell = (n - 1) % 12;
            UnityEngine.Rect inset = new UnityEngine.Rect(0f, 340f - 140f * (cell / 4), 200f, 140f);
            // The fields button1 to button24 and audio1 to audio24 must exist as public fields on
            // MainScript, or GetField returns null and SetValue throws.
            typeof(MainScript).GetField("button" + n).SetValue(script,
                Program.Texture("button" + n, script.menu.transform, cell % 4 * 0.25f + (n - 1) / 12, inset));
            typeof(MainScript).GetField("audio" + n).SetValue(script, Program.Audio("audio" + n));
        }

        return script;
    }

    public static void Main()
    {
        MainScript script = Program.BuildScene();
        // This first frame runs Start on every behaviour before any input, so the first printed
        // state already shows what Start set.
        UnityEngine.Engine.Frame(1f / 60f);
        Program.PrintState(script);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x = 0f;
            float y = 0f;
            // A malformed line prints usage and skips the state print through continue.
            if (words.Length == 3 && words[0] == "tap" && Program.TryRead(words[1], out x) && Program.TryRead(words[2], out y))
            {
                Program.Tap(x, y);
            }
            else if (words.Length == 2 && words[0] == "wait" && Program.TryRead(words[1], out x))
            {
                // Run rounds S × 60 to whole frames, so 0.5 gives 30 frames and anything under
                // 1/120 runs none.
                UnityEngine.Engine.Run(x);
            }
            else
            {
                Console.WriteLine("usage: tap X Y (a touch at that pixel, 800 x 480, origin bottom left) | wait S (seconds)");
                continue;
            }

            Program.PrintState(script);
        }
    }

    /// <summary>Runs one frame with one touch that begins at that pixel.</summary>
    public static void Tap(float x, float y)
    {
        UnityEngine.Touch touch = new UnityEngine.Touch();
        touch.phase = UnityEngine.TouchPhase.Began;
        touch.position = new UnityEngine.Vector2(x, y);
        UnityEngine.Engine.Frame(1f / 60f, touch);
    }

    private static UnityEngine.GUITexture Texture(string name, UnityEngine.Transform parent, float x, UnityEngine.Rect inset)
    {
        UnityEngine.GameObject gameObject = new UnityEngine.GameObject(name);
        // The parent is set before the position because the setter subtracts the parent's
        // position; in the other order the value would be stored as an absolute local offset.
        gameObject.transform.parent = parent;
        gameObject.transform.position = new UnityEngine.Vector3(x, 0f, 0f);
        UnityEngine.GUITexture texture = gameObject.AddComponent<UnityEngine.GUITexture>();
        texture.pixelInset = inset;
        return texture;
    }

    private static UnityEngine.AudioSource Audio(string name)
    {
        return new UnityEngine.GameObject(name).AddComponent<UnityEngine.AudioSource>();
    }

    private static bool TryRead(string word, out float number)
    {
        // The invariant culture reads "0.5" the same under any system locale.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }

    private static void PrintState(MainScript script)
    {
        Console.WriteLine("page " + script.page + ", menu x " + Program.Format(script.menu.transform.position.x) +
            ", left arrow " + Program.Format(script.leftButton.color) + ", right arrow " + Program.Format(script.rightButton.color));
    }

    private static string Format(UnityEngine.Color color)
    {
        return "(" + Program.Format(color.r) + ", " + Program.Format(color.g) + ", " + Program.Format(color.b) + ", " +
            Program.Format(color.a) + ")";
    }

    private static string Format(float number)
    {
        // Keeps at most three decimals and drops trailing zeros: 0.875 prints as "0.875", 1 as "1"
        // and 0.04 as "0.04".
        return number.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
