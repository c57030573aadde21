/*
 * Builds the card viewer through Scene.Start, which returns its CameraScript, then feeds it typed
 * commands one at a time through Scene.Run. The tests then check the camera's position and
 * section, the sliders and their texts, and where the named cards sit. Commands are keys such as
 * "d" or "up", "click" with a number, or "slider" with a number and a value. The expected numbers
 * follow the layout the viewer is asserted to use: each section starts at a fixed x, cards are 15
 * apart along x, and rows sit at y 1, 11 and 21, with the table at -9.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each job of the card viewer, driven as the program drives it: the scene, then typed commands.</summary>
public class JobTests
{
    /// <summary>
    /// Runs the commands in the order given after Scene.Start, and returns that start's camera so
    /// the test can read its state afterwards.
    /// </summary>
    private static CameraScript Play(params string[] commands)
    {
        CameraScript camera = Scene.Start();
        foreach (string command in commands)
        {
            Scene.Run(command);
        }
        return camera;
    }

    /// <summary>
    /// GameObject.Find takes the first object with exactly this name, so this reads that object's
    /// position.
    /// </summary>
    private static Vector3 At(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void StartsAtElementsAndASectionButtonMovesThere()
    {
        CameraScript camera = Play();
        Assert.Equal(new Vector3(0, 1, -10), camera.transform.position);
        Assert.Equal("Element", camera.Section);
        Assert.Equal(10, Application.targetFrameRate);

        // "click 2" matches the second entry of the sections table in the next test, so it lands
        // on Monoatomic at x 900, card 1 of 22.
        Scene.Run("click 2");
        Assert.Equal(new Vector3(900, 1, -10), camera.transform.position);
        Assert.Equal("1/22", camera.cardNumberText.text);
    }

    [Fact]
    public void SectionButtonsAndHotKeysGoToTheSectionStartAtTheRow()
    {
        (string key, string section, float x, int count)[] sections =
        {
            ("z", "Element", 0, 60), ("x", "Monoatomic", 900, 22), ("c", "Monatomic", 1230, 15),
            ("v", "VariableCharge", 1455, 14), ("b", "Polyatomic", 1665, 36), ("n", "StrongAcid", 2205, 7),
            ("m", "Number", 2310, 6),
        };
        // "2" then "right" puts the camera on row two at y 11, and each jump keeps that row, so
        // every expected position has y 11.
        CameraScript camera = Play("2", "right");
        for (int i = 0; i < sections.Length; i++)
        {
            (string key, string section, float x, int count) = sections[i];
            // Each section is reached twice, once by its hot key and once by the button numbered
            // with its index plus one. A step right comes first, so each jump starts away from the
            // section start.
            foreach (string command in new[] { key, "click " + (i + 1) })
            {
                Scene.Run("right");
                Scene.Run(command);
                Assert.Equal(section, camera.Section);
                Assert.Equal(new Vector3(x, 11, -10), camera.transform.position);
                Assert.Equal(count, camera.slider1.maxValue);
                Assert.Equal(count, camera.slider2.maxValue);
                // Number counts from zero, so its label starts at 0/6 while the other sections
                // start at 1.
                Assert.Equal(section == "Number" ? "0/6" : "1/" + count, camera.cardNumberText.text);
            }
        }
        // After the last jump, slider 1 and its text match Number's count of 6.
        Assert.Equal(6, camera.slider1.value);
        Assert.Equal("6", camera.text1.text);
    }

    [Fact]
    public void CardSteppingMovesAcrossTheSectionAndStopsAtItsEnds()
    {
        // "left" on StrongAcid's first card leaves x at 2205, so stepping stops at the start.
        CameraScript camera = Play("n", "up", "left");
        Assert.Equal(new Vector3(2205, 11, -10), camera.transform.position);
        Scene.Run("d");
        // A card step takes y from the row slider, which is still 1 here, so the y 11 reached by
        // "up" does not carry over.
        Assert.Equal(new Vector3(2220, 1, -10), camera.transform.position);
        Assert.Equal("2/7", camera.cardNumberText.text);
        Scene.Run("a");
        Assert.Equal("1/7", camera.cardNumberText.text);
        // Seven steps right from card 2 would pass the end, so the camera stays on card 7 at 2205
        // + 15 × 6 = 2295.
        for (int i = 0; i < 7; i++)
        {
            Scene.Run("right");
        }
        Assert.Equal(new Vector3(2295, 1, -10), camera.transform.position);
        Assert.Equal("7/7", camera.cardNumberText.text);
    }

    [Fact]
    public void RowSteppingWrapsRoundTheThreeRows()
    {
        CameraScript camera = Play();
        // Up and w climb 1, 11, 21 and wrap to 1, while down and s go the other way. From 11, q
        // sends y to -9, and up from there gives 1.
        foreach ((string key, float y) in new[] { ("up", 11f), ("w", 21f), ("up", 1f), ("down", 21f), ("s", 11f), ("q", -9f), ("up", 1f) })
        {
            Scene.Run(key);
            Assert.Equal(y, camera.transform.position.y);
        }
    }

    [Fact]
    public void RowKeysSetTheRowForTheNextStep()
    {
        CameraScript camera = Play();
        foreach (string key in new[] { "3", "2", "1" })
        {
            int row = int.Parse(key);
            Scene.Run(key);
            Assert.Equal(row, camera.slider3.value);
            Assert.Equal("Row " + key, camera.text3.text);
            Scene.Run("right");
            // Row n lands at y = 1 + 10 × (n − 1), so row 3 is at 21.
            Assert.Equal(1 + 10 * (row - 1), camera.transform.position.y);
        }
    }

    [Fact]
    public void NumberSectionCountsFromZeroToSixAndColoursTheLinesUpToIt()
    {
        CameraScript camera = Play("m", "right", "d", "up", "w", "right", "right", "d");
        Assert.Equal(6, camera.cardNumber);
        // In Number the camera stays at the section start while cardNumber changes.
        Assert.Equal(new Vector3(2310, 1, -10), camera.transform.position);
        Scene.Run("left");
        Scene.Run("a");
        Scene.Run("down");
        // Each of the lines Number1 to Number6 is read as white or black, so the expected pattern
        // shows which lines the current count has coloured.
        string[] colours = Enumerable.Range(1, 6).Select(n => GameObject.Find("Number" + n).transform.GetComponent<TextMesh>().color == Color.white ? "white" : "black").ToArray();
        Assert.Equal(new[] { "white", "white", "white", "black", "black", "black" }, colours);
        foreach (string key in new[] { "s", "left", "left", "left", "a" })
        {
            Scene.Run(key);
        }
        // Further steps back stop at zero rather than going below it.
        Assert.Equal(0, camera.cardNumber);
        Assert.Equal(new Vector3(2310, 1, -10), camera.transform.position);
    }

    [Fact]
    public void TableTogglesUnderTheCamera()
    {
        // "3" picks row three, and q then shows the table at the camera's x and y, with z 0.
        CameraScript camera = Play("x", "3", "q");
        Assert.Equal(new Vector3(900, -9, -10), camera.transform.position);
        Assert.Equal(new Vector3(900, -9, 0), At("Table"));
        Scene.Run("q");
        // A second q moves the camera back to the row chosen by "3", which is y 21.
        Assert.Equal(new Vector3(900, 21, -10), camera.transform.position);
        // "click 8" also takes the camera to the table at y -9.
        Scene.Run("click 8");
        Assert.Equal(-9, camera.transform.position.y);
    }

    [Fact]
    public void RandomizeShufflesOnlyTheCardsInTheSliderRange()
    {
        // Slider 2 at 5 and slider 1 at 40 mark the range as cards 6 to 40, which are indices 5 to
        // 39 of the arrays below.
        Play("slider 2 5", "slider 1 40");
        Vector3[] before = Enumerable.Range(1, 60).Select(n => At("Element" + n)).ToArray();
        Scene.Run("r");
        Scene.Run("click 10");
        Vector3[] after = Enumerable.Range(1, 60).Select(n => At("Element" + n)).ToArray();
        // Cards outside the range keep their places.
        Assert.Equal(before.Take(5).Concat(before.Skip(40)), after.Take(5).Concat(after.Skip(40)));
        Assert.NotEqual(before[5..40], after[5..40]);
        // Sorting by x shows that the cards in the range only traded places among themselves.
        Assert.Equal(before[5..40].OrderBy(p => p.x), after[5..40].OrderBy(p => p.x));

        // With slider 2 at zero, every pick is still one of the section's cards.
        Play("n", "r");
        // The sorted x values must be exactly the seven slots 2205, 2220, … 2295, so no card is
        // lost or doubled.
        Assert.Equal(Enumerable.Range(0, 7).Select(i => 2205f + 15 * i), Enumerable.Range(1, 7).Select(n => At("StrongAcid" + n).x).OrderBy(x => x));
    }

    [Fact]
    public void ResetPutsTheSectionsCardsBack()
    {
        // After the shuffle, e puts Monoatomic card n back at x = 900 + 15 × (n − 1).
        Play("x", "r", "e");
        Assert.All(Enumerable.Range(1, 22), n => Assert.Equal(900 + 15 * (n - 1), At("Monoatomic" + n).x));
        Scene.Run("m");
        Scene.Run("r");
        Scene.Run("click 9");
        Assert.All(Enumerable.Range(1, 6), n => Assert.Equal(2.28f - 0.72f * (n - 1), At("Number" + n).y));
    }

    [Fact]
    public void SliderDragsShowTheirValues()
    {
        // Slider 3 shows its value as "Row 2", while sliders 1 and 2 show the bare number.
        CameraScript camera = Play("slider 1 30", "slider 2 7", "slider 3 2");
        Assert.Equal("30", camera.text1.text);
        Assert.Equal("7", camera.text2.text);
        Assert.Equal("Row 2", camera.text3.text);
    }
}
