// Example host: plays the game's scene, a second per line of input.
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Clearing the shared static scene list first lets tests call Load repeatedly.
    /// </summary>
    public static void Load()
    {
        GameObject.scene.Clear();
        var player = new GameObject();
        player.AddComponent<HingeJoint>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        player.AddComponent<AudioSource>();
        player.AddComponent<YoyoController>().yoyo = new GameObject { tag = "Yoyo" };
        player.AddComponent<YoyoHit>();
        new GameObject().AddComponent<GameManager>().player = player;
        var victim = new GameObject { tag = "Victim" };
        victim.AddComponent<Victim>();
        victim.AddComponent<RandomMovement>();
        // Removed from the scene at once, so Frame never runs its behaviours and searches skip it;
        // it stays only as the spawner's victim field.
        GameObject.scene.Remove(victim);
        var spawner = new GameObject().AddComponent<VictimSpawner>();
        spawner.victim = victim;
        spawner.spawnParent = new GameObject();
        spawner.questObject = new GameObject { tag = "Quest", activeSelf = false };
        new GameObject { tag = "Enemy" }.AddComponent<Opponent>();
    }

    public static void Play(string line)
    {
        // A line equal to a tag sends one collision with the first object holding it, active or
        // not, before the axis is set, so the hit sees the previous line's input.
        var touched = GameObject.scene.Find(g => g.tag == line);
        if (touched != null)
            Object.FindObjectOfType<YoyoHit>().OnCollisionEnter(new Collision(touched));
        Input.axes["Vertical"] = line == "down" ? -1 : 0;
        // 50 frames of 0.02 s each make one second of game time per line.
        for (int i = 0; i < 50; i++)
            MonoBehaviour.Frame();
    }

    public static void Main()
    {
        Load();
        for (string line; (line = System.Console.ReadLine()) != null;)
        {
            Play(line);
            // Untagged objects such as the player are left out.
            System.Console.WriteLine(string.Join(" ", GameObject.scene.FindAll(g => g.activeSelf && g.tag != null).ConvertAll(g => $"{g.tag}({g.transform.localPosition.x:0.00})")));
        }
    }
}
