// One test a job of the game, each from the scene that example/ builds, driven by the typed commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor runs before every test. All tests
/// share Engine's static state, which is why the assembly attribute above turns off parallel runs.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Every test starts in SampleScene after one "wait 1". Only LogoDarkensAndLoadsSampleScene
    /// calls Game.Start again, to begin at the logo.
    /// </summary>
    public JobTests()
    {
        Game.Start("SampleScene");
        Do("wait 1");
    }

    /// <summary>
    /// Game.Do's answers are dropped; the host in example/Program.cs prints them, but the tests
    /// check the scene objects instead.
    /// </summary>
    static void Do(params string[] commands)
    {
        foreach (var command in commands) Game.Do(command);
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static Vector3 At(string name) => Find(name).transform.position;
    /// <summary>
    /// Shown means the SpriteRenderer's enabled flag, not whether the object is in view. An object
    /// with no SpriteRenderer throws a NullReferenceException here.
    /// </summary>
    static bool Shown(string name) => Find(name).GetComponent<SpriteRenderer>().enabled;
    /// <summary>
    /// GetValueOrDefault gives null for a parameter the scripts never set.
    /// TheLeverBreaksTheStoneOnlyWhenSelected uses this to tell that "now" was never touched.
    /// </summary>
    static object Animator(string name, string parameter) => Find(name).GetComponent<Animator>().parameters.GetValueOrDefault(parameter);
    static Player GG => Find("GG").GetComponent<Player>();
    static Came Came => Find("Main Camera").GetComponent<Came>();
    static OurResources Resources => Find("Main Camera").GetComponent<OurResources>();
    static ForTelephone Phone => Find("Telephone").GetComponent<ForTelephone>();
    /// <summary>
    /// Object.Instantiate appends "(Clone)" to the name, so the crafting block is found under its
    /// copy's name.
    /// </summary>
    const string Block = "Block(Рычаг)(Clone)";

    /// <summary>
    /// The location index must match exactly, while positions are compared on x only, to within
    /// 0.001.
    /// </summary>
    static void AssertPlace(int location, float gg, float camera)
    {
        Assert.Equal(location, Came.nowLocation);
        Assert.Equal(gg, At("GG").x, 0.001f);
        Assert.Equal(camera, At("Main Camera").x, 0.001f);
    }

    /// <summary>
    /// TheWoodCounterRedrawsWhenTheCountChanges expects the counter to show "1" after this helper.
    /// </summary>
    static void TakeWood() => Do("click StrokeBag", "wait 40");

    /// <summary>
    /// The phone is closed again with the second C so that later clicks act on the scene.
    /// ThePhoneOpensAndClosesWithC expects GG to stay put while the phone is open.
    /// </summary>
    static void CraftLever()
    {
        TakeWood();
        Do("key C", "click Craft", "click " + Block, "key C", "wait 1");
    }

    /// <summary>
    /// Each passage gets 300 waits to finish its fade before the next click.
    /// DoorsIntoTheHouseAndBack expects location 3 at the end.
    /// </summary>
    static void IntoHouse() => Do("click RightPassage 0", "wait 300", "click RightPassage 1", "wait 300", "click StrokeDoorPortnogo", "wait 400");

    [Fact]
    public void LogoDarkensAndLoadsSampleScene()
    {
        Game.Start();
        Do("wait 151");
        Assert.Equal(0f, Find("Logo").GetComponent<SpriteRenderer>().color.a);
        Do("wait 3");
        Assert.Equal(0.1f, Find("Logo").GetComponent<SpriteRenderer>().color.a, 0.001f);
        Do("wait 50");
        Assert.Null(Find("Logo"));
        Assert.NotNull(Find("GG"));
    }

    [Fact]
    public void WalkToTheClickWithTheCameraInsideTheBounds()
    {
        // GG.WTW then equals the click's first number, so that number is a world x.
        Do("click 15 3", "wait 1");
        Assert.Equal(15f, GG.WTW, 0.01f);
        Assert.Equal(1f, Animator("GG", "speed1"));
        Do("wait 80");
        Assert.Equal(15f, At("GG").x, 0.1f);
        Assert.Equal(0f, Animator("GG", "speed1"));
        // The camera stops short of GG at 15. 13.15 is also the camera x that
        // PassagesFadeIntoTheNextAndPreviousLocation expects in location 0.
        Assert.InRange(At("Main Camera").x, 12.9f, 13.15f);
        // The sign of localScale.x shows GG's facing: positive after walking right to 15, negative
        // once walking left.
        Assert.True(Find("GG").transform.localScale.x > 0);
        Do("click 2 3", "wait 15");
        Assert.True(Find("GG").transform.localScale.x < 0);
        Assert.Equal(At("GG").x, At("Main Camera").x, 0.2f);
        Do("wait 60");
        // Walking left toward x 2, the camera follows GG only as far as 9.8 to 10.
        Assert.InRange(At("Main Camera").x, 9.8f, 10f);
    }

    [Fact]
    public void WalkToAThingUntilWithinItsDistance()
    {
        Do("click StrokeStone", "wait 100");
        Assert.Equal(2.5f, GG.distCome);
        // StrokeStone is taken to be at x 21, and GG must stop between 2.3 and 2.5 short of it,
        // within distCome.
        Assert.InRange(21 - At("GG").x, 2.3f, 2.5f);
        Assert.Equal(0f, Animator("GG", "speed1"));
    }

    [Fact]
    public void HighlightWhilePointedAndNotWithThePhoneOpen()
    {
        Assert.False(Shown("StrokeBag"));
        Do("point StrokeBag");
        Assert.True(Shown("StrokeBag"));
        Do("point 5 5");
        Assert.False(Shown("StrokeBag"));
        // With the phone opened by C, pointing at the bag no longer shows its outline.
        Do("key C", "point StrokeBag");
        Assert.False(Shown("StrokeBag"));
    }

    [Fact]
    public void PassagesFadeIntoTheNextAndPreviousLocation()
    {
        Do("click RightPassage 0");
        float darkest = 0;
        // BLACK's alpha is sampled on every wait, because the fade overshoots 1 on the way in and
        // ends below 0. A single sample would miss the peak.
        for (int i = 0; i < 300; i++)
        {
            Do("wait 1");
            darkest = System.Math.Max(darkest, Find("BLACK").GetComponent<SpriteRenderer>().color.a);
        }
        Assert.True(darkest > 1);
        Assert.True(Find("BLACK").GetComponent<SpriteRenderer>().color.a < 0);
        AssertPlace(1, 58.28f, 66.4f);
        Do("click LeftPassage 1", "wait 100");
        AssertPlace(0, 36.65f, 13.15f);
    }

    [Fact]
    public void DoorsIntoTheHouseAndBack()
    {
        IntoHouse();
        AssertPlace(3, 221f, 229.3f);
        Do("click DoorInside", "wait 60");
        AssertPlace(2, 175.51f, 175.51f);
        Assert.False(GG.checkForMove);
        Assert.Equal(0f, Animator("GG", "speed1"));
    }

    [Fact]
    public void StairsUpAndDown()
    {
        IntoHouse();
        Do("click 230 8", "wait 90");
        Assert.Equal(236.33f, At("GG").x, 0.1f);
        Assert.Equal(true, Animator("GG", "up"));
        Do("wait 100");
        Assert.Equal(7.48f, At("GG").y, 0.001f);
        Do("wait 150");
        Assert.Equal(230f, At("GG").x, 0.1f);
        Do("click 235 8", "wait 5", "key C", "wait 1");
        var stood = At("GG").x;
        Do("wait 30", "key C", "wait 1");
        Assert.Equal(stood, At("GG").x);
        Do("click 228 3", "wait 60");
        Assert.Equal(true, Animator("GG", "down"));
        Do("wait 100");
        Assert.Equal(2.534785f, At("GG").y, 0.001f);
        Do("wait 60");
        Assert.Equal(228f, At("GG").x, 0.1f);
    }

    [Fact]
    public void TheBagGivesItsWoodOnceWhenGGIsNear()
    {
        // The first click with only 5 waits gives no wood. Wood comes only once GG is near the
        // bag, between 1 and 1.5 short of x 8.
        Do("click StrokeBag", "wait 5");
        Assert.Equal(0, Resources.wood);
        Do("click StrokeBag", "wait 35");
        Assert.Equal(1, Resources.wood);
        Assert.InRange(8 - At("GG").x, 1f, 1.5f);
        // The INFO note appears at the camera x minus 6.6 and y 10.3. It stays there through the
        // next 200 waits, rises within 50 more and is gone 80 after that.
        Assert.Equal(At("Main Camera").x - 6.6f, At("INFO(Clone)").x, 0.001f);
        Assert.Equal(10.3f, At("INFO(Clone)").y, 0.001f);
        Assert.Equal(2, Phone.Lever1);
        Assert.NotNull(Find(Block));
        // Clicking the emptied bag again adds nothing.
        Do("click StrokeBag", "wait 200");
        Assert.Equal(1, Resources.wood);
        Assert.Equal(10.3f, At("INFO(Clone)").y, 0.001f);
        Do("wait 50");
        Assert.True(At("INFO(Clone)").y > 10.3f);
        Do("wait 80");
        Assert.Null(Find("INFO(Clone)"));
    }

    [Fact]
    public void ThePhoneOpensAndClosesWithC()
    {
        Do("click ButtomForItemBar 2", "click 15 3", "wait 5", "key C", "wait 1");
        var stood = At("GG").x;
        Assert.True(GG.CheckPhone);
        // When open, the phone sits at the camera's x. When closed, it is parked at x -17.4, where
        // CraftMenu and the block also go when Notes is chosen.
        Assert.Equal(At("Main Camera").x, At("Telephone").x);
        Assert.False(Shown("ITEM-BAR") || Shown("Слой 11") || Shown("LEVER"));
        Do("wait 5", "click 2 3", "wait 10");
        Assert.Equal(stood, At("GG").x);
        Do("key C", "wait 1");
        Assert.Equal(-17.4f, At("Telephone").x, 0.001f);
        Assert.True(Shown("ITEM-BAR") && Shown("Слой 11") && Shown("LEVER"));
    }

    [Fact]
    public void CraftAndNotesSwitchTheMenu()
    {
        TakeWood();
        Assert.Equal(1, Phone.NowMenu);
        Do("key C", "click Craft");
        Assert.Equal(0, Phone.NowMenu);
        // ShadowCraft1 shows on the click and gives way to ShadowCraft after 5 waits. sh1 and sh
        // do the same for the block in CraftingTheLeverSpendsWoodOnlyWhenLit.
        Assert.True(Shown("ShadowCraft1") && !Shown("ShadowCraft"));
        Do("wait 5");
        Assert.True(Shown("ShadowCraft") && !Shown("ShadowCraft1"));
        Assert.Equal(At("Telephone").x + 7.112f, At("CraftMenu").x, 0.001f);
        Assert.Equal(At("Telephone").x + 1.11f, At(Block).x, 0.001f);
        Do("click Notes", "wait 1");
        Assert.Equal(1, Phone.NowMenu);
        Assert.Equal(-17.4f, At("CraftMenu").x, 0.001f);
        Assert.Equal(-17.4f, At(Block).x, 0.001f);
    }

    [Fact]
    public void TheWheelScrollsTheCraftMenuOnTheCraftPlace()
    {
        TakeWood();
        Do("key C", "click Craft", "scroll -1", "wait 1");
        // Off CraftPlace the wheel leaves CraftMenu at 3.15. On CraftPlace each -1 turn raises it
        // by 0.8 (3.15 to 3.95), and two +1 turns bring it back no lower than 3.15.
        Assert.Equal(3.15f, At("CraftMenu").y, 0.001f);
        Do("point CraftPlace", "scroll -1", "wait 1");
        Assert.Equal(3.95f, At("CraftMenu").y, 0.001f);
        Do("scroll 1", "scroll 1", "wait 1");
        Assert.Equal(3.15f, At("CraftMenu").y, 0.001f);
        // A turn in a frame that runs no physics step counts at the next step.
        Engine.Frame(0.01f);
        Input.scrollWheel = -1;
        Engine.Frame(0.01f);
        Input.scrollWheel = 0;
        Do("wait 1");
        Assert.Equal(3.95f, At("CraftMenu").y, 0.001f);
        // Without a limit, 30 more steps of 0.8 from 3.95 would reach 27.95. The expected 17.15 to
        // 17.95 means the menu stops at an upper limit.
        for (int i = 0; i < 30; i++) Do("scroll -1");
        Do("wait 1");
        Assert.InRange(At("CraftMenu").y, 17.15f, 17.95f);
        Assert.Equal(9.105255f, At(Block).y, 0.001f);
    }

    [Fact]
    public void CraftingTheLeverSpendsWoodOnlyWhenLit()
    {
        TakeWood();
        Do("key C", "click Craft", "wait 1");
        // gr is lit while the craft is possible. After crafting it goes dark, and a second click
        // spends no wood.
        Assert.True(Shown("gr"));
        Do("click " + Block, "wait 1");
        Assert.Equal(0, Resources.wood);
        Assert.Equal(2, Resources.Lever1);
        Assert.Equal(1, Resources.LeverPos);
        Assert.Equal(At("ButtomForItemBar 1"), At("LEVER"));
        Assert.False(Shown("gr"));
        Do("click " + Block);
        Assert.Equal(0, Resources.wood);
        Assert.True(Shown("sh1") && !Shown("sh"));
        Do("wait 5");
        Assert.True(Shown("sh") && !Shown("sh1"));
    }

    [Fact]
    public void TheWoodCounterRedrawsWhenTheCountChanges()
    {
        TakeWood();
        var counter = Find("CntWood").transform;
        // The counter is drawn as digit copies parented to CntWood: "1(Clone)" here, "0(Clone)"
        // after the craft, and "9(Clone)" once wood is set directly, so the redraw follows the
        // value and not the craft.
        Assert.Equal(counter.position, At("1(Clone)"));
        Assert.Equal(counter, Find("1(Clone)").transform.parent);
        Assert.Equal(0.75f, Find("slash").transform.localPosition.x);
        Assert.Equal(1.5f, Find("needCntWood").transform.localPosition.x);
        Do("key C", "click Craft", "click " + Block, "wait 1");
        Assert.Null(Find("1(Clone)"));
        Assert.Equal(counter.position, At("0(Clone)"));
        Resources.wood = 9;
        Do("wait 1");
        Assert.Equal(counter.position, At("9(Clone)"));
    }

    [Fact]
    public void TheItemBarFollowsTheCameraAndSelectsASlot()
    {
        Do("click 15 3", "wait 80");
        var camera = At("Main Camera");
        // The bar keeps a fixed offset of (6.7, 4.6) from the camera. The later click at offset
        // (9.2, 4.2) must not make GG walk.
        Assert.Equal(camera.x + 6.7f, At("ITEM-BAR").x, 0.001f);
        Assert.Equal(camera.y + 4.6f, At("ITEM-BAR").y, 0.001f);
        var stood = At("GG").x;
        Do("click ButtomForItemBar 3", "wait 1");
        Assert.Equal(3, Find("ITEM-BAR").GetComponent<ForItemBar>().pos11);
        Assert.Equal(At("ButtomForItemBar 3"), At("Слой 11"));
        Assert.True(Shown("Слой 11"));
        Do($"click {camera.x + 9.2f} {camera.y + 4.2f}", "wait 20");
        Assert.Equal(stood, At("GG").x);
    }

    [Fact]
    public void TheLeverBreaksTheStoneOnlyWhenSelected()
    {
        CraftLever();
        // With slot 2 selected the stone survives and StoneCove's "now" stays null. With slot 1,
        // where the craft put LEVER, it breaks.
        Do("click ButtomForItemBar 2", "click StrokeStone", "wait 120");
        Assert.NotNull(Find("StrokeStone"));
        Assert.Null(Animator("StoneCove", "now"));
        Do("click ButtomForItemBar 1", "click StrokeStone", "wait 1");
        // GG is expected to end up 0.4 left of where it stands one wait after the click.
        var stood = At("GG").x - 0.4f;
        Assert.Equal(true, Animator("StoneCove", "now"));
        Assert.Equal(true, Animator("GG", "StartCrushStone"));
        Assert.False(Shown("StrokeStone"));
        Do("wait 45");
        Assert.Null(Find("StrokeStone"));
        Assert.Equal(stood, At("GG").x, 0.001f);
        Assert.Equal(28.8f, Came.rloc[0]);
    }

    [Fact]
    public void TextIsLaidOutInGlyphClones()
    {
        // Glyphs are the clones at y 50, sorted by x. Each character advances x by 0.75, and
        // spaces take room but get no glyph, so "и", the seventh character, is at 6 × 0.75 = 4.5.
        // "-" and "!" use the dash and exclamationMark clones.
        var glyphs = Engine.objects.Where(o => o.name.EndsWith("(Clone)") && o.transform.position.y == 50).OrderBy(o => o.transform.position.x).ToList();
        float x = 0;
        int n = 0;
        foreach (var c in "Мороз и солнце - день чудесный!")
        {
            if (c != ' ')
            {
                Assert.Equal((c == '-' ? "dash" : c == '!' ? "exclamationMark" : c.ToString()) + "(Clone)", glyphs[n].name);
                Assert.Equal(x, glyphs[n++].transform.position.x, 0.001f);
            }
            x += 0.75f;
        }
        Assert.Equal(n, glyphs.Count);
    }

    [Fact]
    public void CloudsDriftAndGoPastTheirBounds()
    {
        Vector3[] Clouds(string name) => Engine.objects.Where(o => o.name == name + "(Clone)").Select(o => o.transform.position).ToArray();
        Do("wait 300");
        // After 300 waits there is one cloud of each kind at its start. CloudCity moves 0.6 in the
        // next 50 waits, 0.012 a wait. A second Cloud2ndLocation copy appears at (55, 10). After
        // 7000 more waits none is past x 212 or 97.5, and fewer of the second kind exist.
        Assert.Equal(new Vector3(130, 8.7f, 0), Clouds("CloudCity").Single());
        Assert.Equal(new Vector3(55, 8.7f, 0), Clouds("Cloud2ndLocation").Single());
        Do("wait 50");
        Assert.Equal(130.6f, Clouds("CloudCity").Single().x, 0.001f);
        Do("wait 251");
        Assert.Contains(Clouds("Cloud2ndLocation"), p => p.x == 55 && p.y == 10);
        Do("wait 7000");
        Assert.All(Clouds("CloudCity"), p => Assert.True(p.x <= 212));
        Assert.All(Clouds("Cloud2ndLocation"), p => Assert.True(p.x <= 97.5f));
        Assert.True(Clouds("Cloud2ndLocation").Length < Clouds("CloudCity").Length);
    }

    [Fact]
    public void EscapeQuits()
    {
        Assert.False(Engine.quit);
        Do("key Escape");
        // Engine.quit is the flag that ends the host's read loop in example/Program.cs.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void FireInACellThatHoldsABlock()
    {
        // Came.vec is indexed by cell, and block_size is a cell's width in world units. A click at
        // the centre of cell (50, 20), (50.5 × size, 20.5 × size), makes a Fire only because a
        // GameObject was put in that cell; the click on cell (60, 20) makes none.
        float size = Came.block_size;
        Came.BlockNumber = 2;
        Came.vec[50, 20, 0] = new GameObject("block");
        Do($"click {60.5f * size} {20.5f * size}");
        Assert.Null(Find("Fire(Clone)"));
        Do($"click {50.5f * size} {20.5f * size}");
        Assert.Equal(50.5f * size, At("Fire(Clone)").x, 0.001f);
        Assert.Equal(20.5f * size, At("Fire(Clone)").y, 0.001f);
    }

    [Fact]
    public void HelpDriftsRight()
    {
        // The Help object is built by the test itself and starts at x 0, so reaching x 5 after 50
        // waits means 0.1 a wait.
        var body = new GameObject("Help");
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Help>();
        Do("wait 50");
        Assert.Equal(5f, body.transform.position.x, 0.001f);
    }
}
