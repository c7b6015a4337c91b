/*
 * Reads commands from standard input line by line and plays each one against the objects that
 * Scene.Build creates before the loop starts. Touch commands find their object by name and call
 * its pointer handler. wait steps PlayerLoop frame by frame. show prints an indented object tree
 * with one tag per notable component, followed by the GUI labels.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The host's part: loads the scene, takes touches typed on standard input and prints the screen.
/// </summary>
public static class Program
{
    private static readonly int tintID = Shader.PropertyToID("_Tint");

    static void Main()
    {
        // Build must come first, because every named command looks its object up with
        // GameObject.Find.
        Scene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Runs one command: down NAME [DX DZ], up NAME, exit NAME, wait SECONDS [FPS], show [NAME].
    /// </summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var named = words.Length > 1 && words[0] != "wait";
        var target = named ? GameObject.Find(words[1]) : null;
        if (named && target == null)
        {
            Console.WriteLine("no object " + words[1]);
            return;
        }
        switch (words.Length > 0 ? words[0] : "")
        {
            case "down":
                if (target?.GetComponent<Collider>()?.enabled == true)
                {
                    var touch = new PointerEventData();
                    // DX and DZ shift the hit point on the ground plane: "down Row1Card1 0.5" hits
                    // 0.5 along x from the card's position, and DZ reads as 0.
                    touch.pointerPressRaycast.worldPosition = target.transform.position + new Vector3(Number(words, 2), 0, Number(words, 3));
                    target.GetComponent<IPointerDownHandler>()?.OnPointerDown(touch);
                }
                break;
            case "up":
                target?.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData());
                break;
            case "exit":
                target?.GetComponent<IPointerExitHandler>()?.OnPointerExit(new PointerEventData());
                break;
            case "wait":
                var fps = words.Length > 2 ? Number(words, 2) : Application.targetFrameRate;
                // Waits run in whole frames only: "wait 1.5 20" runs Math.Round(1.5 × 20) = 30
                // steps of 1/20 s, and a wait of half a frame or less runs none.
                for (var frames = Math.Round(Number(words, 1) * fps); frames > 0; frames--)
                {
                    PlayerLoop.RunFrame(1 / fps);
                }
                break;
            case "show":
                // Objects not made by Scene's Make helper without a parent, such as TapCircle, are
                // not in roots, so show prints them only when they are named.
                foreach (var root in target != null ? new[] { target } : Scene.roots.ToArray())
                {
                    Show(root.transform, "");
                }
                GUI.labels.ForEach(Console.WriteLine);
                break;
        }
    }

    /// <summary>
    /// A missing word reads as 0, and invariant culture parses "0.5" the same way under any locale.
    /// </summary>
    private static float Number(string[] words, int index)
    {
        return words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : 0;
    }

    private static void Show(Transform transform, string indent)
    {
        var line = indent + transform.gameObject.name + " " + transform.position;
        foreach (var component in transform.gameObject.GetComponents<Component>())
        {
            // Each component takes the first arm it matches, so a SpriteRenderer always prints
            // through its own arm, with its alpha and hidden state, and never through the Renderer
            // arms below it.
            line += component switch
            {
                SpriteRenderer sprite => " sprite " + sprite.sprite?.name + " a=" + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture) + (sprite.enabled ? "" : " hidden"),
                Renderer renderer when !renderer.enabled => " hidden",
                Renderer renderer when renderer.material != null => " tint " + renderer.material.GetColor(tintID),
                TextMesh text => " \"" + text.text + "\"",
                Collider collider when !collider.enabled => " collider off",
                ParticleSystem particles when particles.isPlaying => " particles",
                WindZone wind => " wind " + wind.windMain.ToString(CultureInfo.InvariantCulture),
                Animator animator when animator.triggers.Count > 0 => " trigger " + string.Join(",", animator.triggers),
                _ => ""
            };
        }
        Console.WriteLine(line);
        foreach (Transform child in transform)
        {
            Show(child, indent + "  ");
        }
    }
}
