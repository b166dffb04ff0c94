// The two scenes, as Unity would load them: blank placeholder objects, named as the scripts find them, with the
// scripts' components and inspector references, at places that fit the scripts' coordinates. The objects that
// Unity keeps as prefabs are taken out of the scene and reach it only as copies.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// GG and every passage sit at this one height.
    /// </summary>
    const float Ground = 2.534785f;

    public static void Logo()
    {
        Make("Main Camera", 0, 0).AddComponent<Camera>().orthographicSize = 5.4f;
        var logo = Make("Logo", 0, 0, sprite: true);
        // The logo sprite starts with an alpha of zero, so Show reports it with "alpha 0".
        logo.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
        logo.AddComponent<ForStartLogo>();
    }

    public static void Sample()
    {
        var camera = Make("Main Camera", 9.7f, 5.4f);
        camera.AddComponent<Camera>().orthographicSize = 5.4f;
        // BLACK is a child of the camera at local (0, 0), so it stays on the camera centre, and it
        // starts fully transparent.
        var black = Make("BLACK", 0, 0, camera, true);
        black.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);

        var gg = Make("GG", 3, Ground, sprite: true);
        gg.AddComponent<Rigidbody2D>();
        gg.AddComponent<Animator>();
        gg.AddComponent<Player>().Came = camera;

        var itemBar = Make("ITEM-BAR", 16.4f, 10, sprite: true);
        itemBar.AddComponent<ForItemBar>();
        var resources = camera.AddComponent<OurResources>();
        for (int i = 0; i < 5; i++)
        {
            // The five buttons sit at local x -1.6, -0.8, 0, 0.8 and 1.6 under the item bar, and
            // they are stored in the buts array of the OurResources on the camera.
            resources.buts[i] = Make("ButtomForItemBar " + (i + 1), -1.6f + 0.8f * i, 0, itemBar);
            resources.buts[i].AddComponent<ForItemBarButtom>();
        }
        Make("Слой 11", -1.6f, 0, itemBar, true).GetComponent<SpriteRenderer>().enabled = false;
        Make("LEVER", -1.6f, 0, itemBar, true);

        var block = Make("Block(Рычаг)", 0, 0, sprite: true);
        block.AddComponent<Rigidbody2D>();
        block.AddComponent<ForCraftBlocks>();
        var push = block.AddComponent<PushForCreate>();
        // The children sh, sh1 and gr all sit at the block's origin, and sh1 starts hidden.
        push.sh = Make("sh", 0, 0, block, true);
        push.sh1 = Make("sh1", 0, 0, block, true);
        push.sh1.GetComponent<SpriteRenderer>().enabled = false;
        push.gr = Make("gr", 0, 0, block, true);
        var counter = Make("CntWood", 0.5f, -0.4f, block).AddComponent<ForCntLever>();
        counter.slash = Make("slash", 0, 0, counter.gameObject, true);
        counter.needCntWood = Make("needCntWood", 0.75f, 0, counter.gameObject, true);
        // The block becomes a prefab only after all its components and children are attached, so
        // every copy carries them.
        Engine.MakePrefab(block);

        // The phone is at x -17.4, which is 27.1 from the camera's starting x of 9.7. That is more
        // than the 9.6 half width, so Show does not list it at the start.
        var phone = Make("Telephone", -17.4f, 5.4f, sprite: true);
        var telephone = phone.AddComponent<ForTelephone>();
        telephone.came = camera;
        telephone.Lever = block;
        // Each icon sits 3.5 below the phone centre. Two shadows sit 0.1 lower, and the second of
        // them is hidden. Each icon's phone field refers back to the phone.
        foreach (var (icon, x) in new[] { ("Craft", -1f), ("Notes", 1f) })
        {
            Make(icon, x, -3.5f, phone, true).AddComponent<ForIcoOnTel>().phone = phone;
            Make("Shadow" + icon, x, -3.6f, phone, true);
            Make("Shadow" + icon + "1", x, -3.6f, phone, true).GetComponent<SpriteRenderer>().enabled = false;
        }
        // CraftMenu is a top-level object at the phone's x and 2.25 below its centre, not a child
        // of the phone.
        var menu = Make("CraftMenu", -17.4f, 3.15f, sprite: true);
        menu.AddComponent<Rigidbody2D>();
        menu.AddComponent<ForCraftMenu>().phone = phone;
        Make("CraftPlace", 7.112f, 0, phone).AddComponent<ForCraftPlace>();

        Make("Words", 0, 50).AddComponent<CreateWords>();
        foreach (var glyph in "АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдеёжзийклмнопрстуфхцчшщъыьэюя0123456789")
        {
            // Every glyph object starts at (-100, 60), far outside any camera view, so Show lists
            // none of them until one is moved.
            Make(glyph.ToString(), -100, 60, sprite: true).AddComponent<ForSymbolls>();
        }
        foreach (var glyph in new[] { "point", "comma", "openBrace", "closeBrace", "dash", "questionMark", "colon", "Point&Comma", "exclamationMark", "quotationMark", "hyphen" })
        {
            Make(glyph, -100, 60, sprite: true).AddComponent<ForSymbolls>();
        }

        // The Came on the camera gets GG, the item bar and three prefabs. Both clouds carry a
        // Rigidbody2D and their own script, while Fire has only a sprite.
        var came = camera.AddComponent<Came>();
        came.gg = gg;
        came.ItemBar = itemBar;
        came.CloudCity = Prefab("CloudCity");
        came.CloudCity.AddComponent<Rigidbody2D>();
        came.CloudCity.AddComponent<ForCloudsCity>();
        came.Cloud2ndLocation = Prefab("Cloud2ndLocation");
        came.Cloud2ndLocation.AddComponent<Rigidbody2D>();
        came.Cloud2ndLocation.AddComponent<ForCloud2ndLocation>();
        came.Fire = Prefab("Fire");

        var info = Prefab("INFO");
        info.AddComponent<Rigidbody2D>();
        info.AddComponent<ForINFOBlock>();

        // Location 0, the cove.
        Thing("StrokeBag", 8, 2.9f).AddComponent<ForBagInCove>().info[0] = info;
        var crush = Thing("StrokeStone", 21, 3).AddComponent<ForStoneCove>();
        crush.GG = gg;
        crush.came = camera;
        // The clickable StrokeStone and the animated StoneCove are separate objects at the same
        // place.
        crush.stone = Make("StoneCove", 21, 3, sprite: true);
        crush.stone.AddComponent<Animator>();
        // The passages have no sprite, so Show never lists them. The right passage of location 0
        // at 37.5 and the left passage of location 1 at 57.5 are 20 apart.
        Make("RightPassage 0", 37.5f, Ground).AddComponent<rPFMONL>();
        // Location 1.
        Make("LeftPassage 1", 57.5f, Ground).AddComponent<lPFMONL>();
        Make("RightPassage 1", 94.5f, Ground).AddComponent<rPFMONL>();
        // Location 2, the city.
        Make("LeftPassage 2", 114.5f, Ground).AddComponent<lPFMONL>();
        var portnogo = Thing("StrokeDoorPortnogo", 175.5f, 3.5f).AddComponent<ForDoorPortnogo>();
        portnogo.BLACK = black;
        portnogo.GG = gg;
        portnogo.Came = camera;
        // Location 3, the house; its stairs at 236.33 are Player's.
        Make("DoorInside", 220.5f, 3.5f, sprite: true).AddComponent<ForDoorInsidePor>();
    }

    /// <summary>
    /// The local position is set after parenting, so x and y are relative to the parent when one is
    /// given, and world coordinates otherwise.
    /// </summary>
    static GameObject Make(string name, float x, float y, GameObject parent = null, bool sprite = false)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent?.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        if (sprite) o.AddComponent<SpriteRenderer>();
        return o;
    }

    // A thing GG walks to when it is clicked, with the stroke that shows while it is pointed at.
    static GameObject Thing(string name, float x, float y)
    {
        // Every Thing gets a sprite, so Show can list it while it is in view.
        var o = Make(name, x, y, sprite: true);
        o.AddComponent<ForStroke>();
        o.AddComponent<ClickCome>();
        return o;
    }

    static GameObject Prefab(string name)
    {
        // Every prefab starts at the origin with a sprite, and its caller adds any further
        // components.
        var o = Make(name, 0, 0, sprite: true);
        Engine.MakePrefab(o);
        return o;
    }
}
