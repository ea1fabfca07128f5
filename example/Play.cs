// The start: builds the scene and plays typed lines as the engine would.
using TMPro;
using UnityEngine;

public class Play
{
    GameObject player;
    Score score;

    public Play()
    {
        // Each GameObject constructor adds itself to this static list, so clearing it keeps
        // objects from an earlier Play out of the new scene and leaves the Player at index 0.
        Scene.objects.Clear();
        player = new GameObject("Player", "Player");
        player.AddComponent<Movement>();
        score = player.AddComponent<Score>();
        score.countText = new TextMeshProUGUI();
        score.pickUpText = new TextMeshProUGUI();
        score.winTextObject = new GameObject("Win");
        new GameObject("Field", "Field");
        for (int i = 1; i <= 3; i++) new GameObject("Wall" + i).AddComponent<MeshRenderer>().gameObject.AddComponent<ObjectHit>();
        for (int i = 1; i <= 12; i++) new GameObject("PickUp" + i, "PickUp").AddComponent<BallFX>().gameObject.AddComponent<Collider>();
    }

    public static void Main()
    {
        var play = new Play();
        while (Console.ReadLine() is string line) Console.WriteLine(play.Step(line));
    }

    public string Step(string line)
    {
        // Two empty strings are appended so words[0] and words[1] always exist. An empty line
        // gives action "", and "wait" gives words[1] "", which Find and TryParse both reject.
        string[] words = [.. line.Split(' ', StringSplitOptions.RemoveEmptyEntries), "", ""];
        string action = words[0];
        var other = Scene.objects.Find(o => o.name == words[1]);
        Input.vertical = action == "w" ? 1f : action == "s" ? -1f : 0f;
        // Input is rewritten on every line. So w or s hold the axis only for this line's frames,
        // and a or d act as a key press for the single frame they run.
        Input.keyDown = action == "a" ? KeyCode.A : action == "d" ? KeyCode.D : null;
        if (action == "hit" && other != null)
        {
            player.SendMessage("OnCollisionEnter", new Collision(other));
            other.SendMessage("OnCollisionEnter", new Collision(player));
        }
        if (action == "take" && other?.GetComponent<Collider>() is Collider collider)
            player.SendMessage("OnTriggerEnter", collider);
        // ?: binds looser than &&, so only w, s and wait with a parsable count run n frames. For
        // example, "w 50" runs 50 frames, while anything else, including "w x", runs one.
        int frames = action is "w" or "s" or "wait" && int.TryParse(words[1], out int n) ? n : 1;
        for (int i = 0; i < frames; i++) Scene.Step();

        string seen = $"{score.countText.text}, {score.pickUpText.text}, win text {(score.winTextObject.activeSelf ? "shows" : "hidden")}\n{Show(player)}";
        if (action is "look" or "hit" or "take") seen += "\n" + (other == null ? "no " + words[1] + " in the scene" : Show(other));
        return seen;
    }

    static string Show(GameObject o) =>
        $"{o.name} ({o.tag}) at {V(o.transform.position)} heading {V(Vector3.Transform(Vector3.UnitZ, o.transform.rotation))} scale {V(o.transform.localScale)}" +
        (o.GetComponent<MeshRenderer>()?.material.color is Color colour ? " colour " + V(colour) : "");

    /// <summary>
    /// The third format section covers values that round to zero, so -0.001 prints as 0.00 rather
    /// than -0.00.
    /// </summary>
    static string V(Vector3 v) => v.ToString("0.00;-0.00;0.00", null);
}
