// Plays the engine's part, no more: loads the scenes, taps the tiles named in the arguments, runs the frames.
using UnityEngine;

public static class Example
{
    static string[] tiles = { "cat1", "cat2", "dog1", "dog2" };

    public static ItemScript Tile(string name, GameObject effect)
    {
        var obj = new GameObject(name);
        // Dropping the final character gives "cat1" and "cat2" the same sprite "cat" and "dog1"
        // and "dog2" the same sprite "dog", so the four tiles form two matching pairs.
        obj.AddComponent<UISprite>().spriteName = name[..^1];
        var item = obj.AddComponent<ItemScript>();
        item.tAlpha = obj.AddComponent<TweenAlpha>();
        item.tScale = obj.AddComponent<TweenScale>();
        item.selectedObj = new GameObject(name + " selected");
        // The selection marker starts hidden, and the board printout adds "*" to a tile only while
        // this object is active.
        item.selectedObj.SetActive(false);
        item.effectPrefab = effect;
        return item;
    }

    public static void Main(string[] args)
    {
        Application.scenes = new()
        {
            () => new GameObject("AdsManager").AddComponent<AdsManager>(),
            () =>
            {
                new GameObject("GamePlay").AddComponent<GamePlay>();
                var effect = new GameObject("effect");
                foreach (var name in tiles) Tile(name, effect);
            }
        };
        // Main loads only scene 0. Scene 1, which builds the board, appears only if a script run
        // in the next frame loads it, and the printed level shows whether one did.
        Application.LoadLevel(0);
        Engine.Step(0.02f);
        Console.WriteLine("level " + Application.loadedLevel + ", ads: " + StartApp.StartAppWrapper.requests);
        foreach (var tap in args)
        {
            var tile = GameObject.Find(tap);
            // A name not in the scene finds null, for example a tile already removed, and the tap
            // is skipped while the board is still printed.
            tile?.SendMessage("OnPress");
            tile?.SendMessage("OnClick");
            // The frame runs any Destroy whose delay has passed before the board is read, so
            // removed tiles drop out of this line.
            Engine.Step(0.02f);
            var board = tap + ":";
            foreach (var name in tiles)
            {
                var item = GameObject.Find(name)?.GetComponent<ItemScript>();
                if (item != null) board += " " + name + (item.selectedObj.activeSelf ? "*" : "");
            }
            Console.WriteLine(board);
        }
    }
}
