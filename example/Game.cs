// The typed commands: each but wait and show runs one frame with the input that it gives.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Game
{
    /// <summary>
    /// Do returns this text for any unknown command word, and it also follows the message of a
    /// parse error.
    /// </summary>
    public const string Help = "commands: wait N | click NAME | click X Y | point NAME | point X Y | key C | key Escape | scroll D | show";

    public static void Start(string scene = "Logo")
    {
        Engine.scenes["Logo"] = Scenes.Logo;
        Engine.scenes["SampleScene"] = Scenes.Sample;
        Engine.quit = false;
        Engine.LoadScene(scene);
    }

    /// <summary>
    /// Only the input commands reach the shared frame step at the end. A command that fails to
    /// parse returns before that step, so no frame runs, and wait and show also return before it.
    /// </summary>
    public static string Do(string line)
    {
        // Splitting at the first space only keeps the rest whole, so "click 1.5 2" gives the
        // command "click" and the rest "1.5 2" for Point.
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "wait":
                    // A missing count makes int.Parse throw a FormatException, which the catch
                    // handles, and a count of zero or less runs no frame. The loop stops early
                    // once the game quits, so "wait 100" can run fewer than 100 frames.
                    for (int i = int.Parse(rest); i > 0 && !Engine.quit; i--) Engine.Frame();
                    return null;
                case "show":
                    return Show();
                case "click":
                    Point(rest);
                    // The press is set only after Point returns, so a click on an unknown name
                    // throws before any input is set.
                    Input.mouseDown = true;
                    break;
                case "point":
                    Point(rest);
                    break;
                case "key":
                    // Only C and Escape exist in KeyCode, and the parse is case-sensitive, so "key
                    // c" throws an ArgumentException, which the catch turns into a reply.
                    Input.keys.Add(Enum.Parse<KeyCode>(rest));
                    break;
                case "scroll":
                    Input.scrollWheel = float.Parse(rest, CultureInfo.InvariantCulture);
                    break;
                default:
                    return Help;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            return e.Message + "\n" + Help;
        }
        // The frame runs first and the reset follows, so a press, a key or a scroll lasts exactly
        // one frame and does not repeat through a later wait. The pointer position is not reset,
        // so it stays where the last point or click put it.
        Engine.Frame();
        Input.mouseDown = false;
        Input.keys.Clear();
        Input.scrollWheel = 0;
        return null;
    }

    // Puts the pointer on the named object, or at a world point with no object under it.
    static void Point(string where)
    {
        // A name that contains a space, such as "ButtomForItemBar 1", also splits into two words.
        // Its first word fails to parse as a float, so the whole string goes to the name lookup.
        var xy = where.Split(' ');
        Vector3 at;
        if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out at.x)
            && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out at.y))
        {
            at.z = 0;
            Engine.pointed = null;
        }
        else
        {
            // A name that matches nothing throws an ArgumentException, and Do reports it without
            // running a frame.
            Engine.pointed = GameObject.Find(where) ?? throw new ArgumentException("nothing here is named " + where);
            at = Engine.pointed.transform.position;
        }
        // With the camera at (9.7, 5.4) and size 5.4, a world point at (9.7, 5.4) maps to the
        // screen centre (960, 540).
        Input.mousePosition = Camera.main.WorldToScreenPoint(at);
    }

    // What the camera shows: its place and location, then each object in view whose sprite is on.
    static string Show()
    {
        var camera = Camera.main;
        var view = camera.transform.position;
        var text = new StringBuilder("camera " + F(view.x) + " " + F(view.y));
        var came = camera.GetComponent<Came>();
        if (came != null) text.Append(" location " + came.nowLocation);
        // With size 5.4 on 1920 x 1080 pixels, halfWidth is 5.4 * 1920 / 1080 = 9.6.
        float halfHeight = camera.orthographicSize, halfWidth = halfHeight * camera.pixelWidth / camera.pixelHeight;
        foreach (var o in Engine.objects)
        {
            var sprite = o.GetComponent<SpriteRenderer>();
            var at = o.transform.position;
            // An object is listed only if it is within the half extents of the camera centre. With
            // the camera at x 9.7, that means x from 0.1 to 19.3.
            if (sprite == null || !sprite.enabled || Math.Abs(at.x - view.x) > halfWidth || Math.Abs(at.y - view.y) > halfHeight) continue;
            text.Append("\n" + o.name + " " + F(at.x) + " " + F(at.y));
            if (sprite.color.a != 1) text.Append(" alpha " + F(sprite.color.a));
            if (o.transform.localScale.x < 0) text.Append(" facing left");
            var animator = o.GetComponent<Animator>();
            if (animator != null)
            {
                foreach (var p in animator.parameters) text.Append(" " + p.Key + "=" + p.Value);
            }
        }
        return text.ToString();
    }

    /// <summary>
    /// F prints at most two decimals with a dot in any culture, so 2.534785 prints as "2.53" and 3
    /// prints as "3".
    /// </summary>
    static string F(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
}
