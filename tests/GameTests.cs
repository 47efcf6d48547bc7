/*
 * xUnit checks of the boot and tap sequence and of the tile and score-text effects, driven frame
 * by frame with Engine.Step.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    ItemScript tile;

    public GameTests()
    {
        // xUnit builds a new instance for each test, so this empties the static scene shared by
        // all tests and then adds a lone "cat1" tile with no effect prefab.
        GameObject.scene.Clear();
        tile = Example.Tile("cat1", null);
    }

    [Fact]
    public void BootLoadsTheBoardAndAPairIsDestroyed()
    {
        // The request count is static and keeps its value from earlier tests, so only the increase
        // is checked.
        var ads = StartApp.StartAppWrapper.requests;
        // Taken through SelectOneItem: cat1 is selected, the second cat1 is ignored, dog1 and then
        // cat2 take over, and the last cat1 matches cat2's sprite "cat", so both are destroyed.
        Example.Main(new[] { "cat1", "cat1", "dog1", "cat2", "cat1" });
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(ads + 1, StartApp.StartAppWrapper.requests);
        Assert.NotNull(GameObject.Find("AdsManager"));
        Assert.Null(GameObject.Find("cat1") ?? GameObject.Find("cat2"));
        var dog = GameObject.Find("dog1").GetComponent<ItemScript>();
        Assert.False(dog.selectedObj.activeSelf);
        // The constructor's tile left the scene list when level 0 loaded, but SendMessage still
        // reaches its components.
        foreach (var press in new[] { dog, dog, tile, dog }) press.gameObject.SendMessage("OnPress");
        Assert.True(dog.selectedObj.activeSelf);
        Assert.Equal(2, GameObject.scene.FindAll(o => o.name == "effect(Clone)" && o.transform.localPosition.z == -1).Count);
        Engine.Step(1);
        Assert.Null(GameObject.Find("effect(Clone)"));
    }

    [Fact]
    public void ShowEffectsPlaysTheTweensForTwoSeconds()
    {
        tile.tAlpha.enabled = tile.tScale.enabled = false;
        tile.ShowEffects();
        // Frames of 1.9 s and then 0.2 s, 2.1 s in all, fall on either side of a two-second wait.
        Engine.Step(1.9f);
        Assert.True(tile.tAlpha.enabled && tile.tScale.enabled);
        Engine.Step(0.2f);
        Assert.False(tile.tAlpha.enabled || tile.tScale.enabled);
    }

    [Fact]
    public void StartBlinkHidesAndShowsTheSpriteThreeTimes()
    {
        var sprite = tile.gameObject.GetComponent<UISprite>();
        var frames = "";
        tile.StartBlink();
        for (var i = 0; i < 17; i++)
        {
            Engine.Step(0.125f);
            // Each digit is one 0.125 s frame: three hidden runs of two frames, with three shown
            // frames between them, and then the sprite stays shown.
            frames += sprite.enabled ? 1 : 0;
        }
        Assert.Equal("00111001110011111", frames);
    }

    [Fact]
    public void ScoreTextRisesAndHidesAfterItsLife()
    {
        var obj = new GameObject("score");
        var label = obj.AddComponent<UILabel>();
        var text = obj.AddComponent<ScoreText>();
        text.tweenAl = obj.AddComponent<TweenAlpha>();
        text.tweenScale = obj.AddComponent<TweenScale>();
        Engine.Step(1);
        Assert.False(obj.activeSelf);
        Assert.Equal(6, text.tweenAl.duration + text.tweenScale.duration);
        text.ShowEffect("+10", new Vector3(2, 0, 0));
        Engine.Step(2.5f);
        Assert.True(obj.activeSelf && label.text == "+10");
        Assert.Equal((2f, 1f), (obj.transform.localPosition.x, obj.transform.localPosition.y));
        Engine.Step(0.5f);
        Assert.False(obj.activeSelf);
    }
}
