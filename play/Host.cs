// The host program: plays the Unity engine's part for the scripts of src/. It builds a level's
// objects from the real classes as the scene would, joins their fields as the Inspector would, runs
// the frames, and passes on typed mouse and button input. It also stands in for the pot's animator
// controller and for the 2D physics of the pot's trigger.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public record Level(Type creature, Constants.Colors start, Constants.Colors end);

public class Host
{
    private const float FRAME_TIME = 0.1f;
    private const int FRAMES_PER_COMMAND = 3;
    private const float STIR_CLIP_LENGTH = 0.5f;
    private const float COLOR_TIMER = 30f;
    private const float POT_HALF_SIZE = 1f;
    private static readonly Vector3 AWAY_FROM_POT = new Vector3(0, -3, 0);

    /// <summary>The ingredients the graphs use; the tray holds three of each.</summary>
    public static readonly string[] INGREDIENTS = {
        "Dragon's Blood", "Bone Dust", "Poppy Seeds", "Troll Snot", "Stardust", "Lava", "Mermaid Findust",
        "Kraken Ink", "Grave Dirt", "Unicorn Blood", "Eye of The Tiger", "Dragon's Claw", "Flies", "Wings of a Bat"
    };

    private readonly Level[] levels;
    private List<GameObject> scene;
    private float stirClipTime;
    private string notice;
    public Controller controller;
    public GameObject pot;
    private GameObject canvas;

    public Host(Level[] levels)
    {
        this.levels = levels;
        Application.levelLoader = Load;
        Load(0);
        RunFrames(FRAMES_PER_COMMAND);
    }

    /// <summary>Reads CREATURE:START:END; null when the creature or a colour is unknown.</summary>
    public static Level ParseLevel(string argument)
    {
        var parts = argument.Split(':');
        var colors = Enum.GetNames<Constants.Colors>();
        var creature = typeof(Graph).Assembly.GetType(parts[0]);
        if (parts.Length != 3 || creature?.IsSubclassOf(typeof(Graph)) != true
                || !colors.Contains(parts[1]) || !colors.Contains(parts[2]))
        {
            return null;
        }
        return new Level(creature, Enum.Parse<Constants.Colors>(parts[1]), Enum.Parse<Constants.Colors>(parts[2]));
    }

    /// <summary>Builds the level of that build index afresh, as loading its scene would.</summary>
    private void Load(int index)
    {
        if (index >= levels.Length)
        {
            notice = $"There is no level {index}.";
            return;
        }
        Application.loadedLevel = index;
        var level = levels[index];

        var controllerObject = new GameObject("Controller");
        controller = controllerObject.AddComponent<Controller>();
        foreach (var timerField in typeof(Controller).GetFields().Where(field => field.Name.EndsWith("_TIMER")))
        {
            timerField.SetValue(controller, COLOR_TIMER);
        }

        pot = new GameObject("Pot");
        controller.stir = pot.AddComponent<Stir>();
        var timerText = new GameObject("TimerText").AddComponent<Text>();
        pot.AddComponent<Timer>().timerText = timerText;
        pot.AddComponent<Animator>();
        pot.AddComponent<SpriteRenderer>();
        pot.AddComponent<Pot>();
        pot.AddComponent<Collider2D>();

        var creatureObject = new GameObject(level.creature.Name);
        var creature = (Graph)creatureObject.AddComponent(level.creature);
        creature.startState = level.start;
        creature.endState = level.end;
        level.creature.GetField("controller").SetValue(creature, controller);
        controller.stir.stateMachine = creature;

        var tray = new GameObject("Items");
        for (int i = 0; i < INGREDIENTS.Length * 3; i++)
        {
            var item = new GameObject(INGREDIENTS[i % INGREDIENTS.Length], "draggable");
            item.AddComponent<DragAndDrop>().ingredientName = item.name;
            item.AddComponent<Collider2D>();
            item.transform.position = new Vector3(3 + i % INGREDIENTS.Length, i / INGREDIENTS.Length, 0);
            item.transform.parent = tray.transform;
        }
        controller.items = tray.transform;

        canvas = new GameObject("GameOverCanvas");
        canvas.AddComponent<Canvas>().enabled = false;
        new GameObject("Title").AddComponent<Text>().transform.parent = canvas.transform;
        new GameObject("ButtonLabel").AddComponent<Text>().transform.parent = canvas.transform;
        controller.gameoverCanvas = canvas;

        scene = new List<GameObject> { controllerObject, pot, timerText.gameObject, creatureObject, tray, canvas };
        stirClipTime = 0;
        Send("Awake");
        Send("Start");
    }

    private void Send(string message)
    {
        foreach (var transform in scene.SelectMany(root => root.GetComponentsInChildren<Transform>()))
        {
            transform.gameObject.SendMessage(message);
        }
    }

    private void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Time.deltaTime = FRAME_TIME;
            Send("Update");
            PlayPotAnimator();
        }
    }

    /// <summary>
    /// Stands in for the pot's animator controller: a stir clip plays while a stir parameter is set,
    /// and the clip's end event calls Stir.ResetStir, after which the pot plays IdlePot again.
    /// </summary>
    private void PlayPotAnimator()
    {
        var animator = pot.GetComponent<Animator>();
        stirClipTime = animator.parameters.ContainsValue(true) ? stirClipTime + Time.deltaTime : 0;
        if (stirClipTime >= STIR_CLIP_LENGTH)
        {
            controller.stir.ResetStir();
            stirClipTime = 0;
        }
        animator.state = animator.parameters.ContainsValue(true) ? "Stir" : "IdlePot";
    }

    /// <summary>
    /// Drags the first tray item of that name to the mouse and releases it; the pot's trigger fires
    /// when the item's position lies inside the pot.
    /// </summary>
    private void Drag(string ingredientName, bool overPot)
    {
        var item = controller.items.gameObject.GetComponentsInChildren<DragAndDrop>()
            .FirstOrDefault(candidate => candidate.ingredientName == ingredientName);
        if (item == null)
        {
            notice = $"There is no {ingredientName} in the tray.";
            return;
        }
        Input.mousePosition = overPot ? pot.transform.position : AWAY_FROM_POT;
        item.gameObject.SendMessage("OnMouseDrag");
        Vector3 itemPosition = item.transform.position, potPosition = pot.transform.position;
        if (MathF.Abs(itemPosition.x - potPosition.x) < POT_HALF_SIZE && MathF.Abs(itemPosition.y - potPosition.y) < POT_HALF_SIZE)
        {
            pot.SendMessage("OnTriggerEnter2D", item.GetComponent<Collider2D>());
        }
        item.gameObject.SendMessage("OnMouseUp");
    }

    /// <summary>Carries out one typed command, runs a few frames and returns what the screen shows.</summary>
    public string Command(string line)
    {
        notice = null;
        var words = line.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "drop":
                Drag(argument, true);
                break;
            case "miss":
                Drag(argument, false);
                break;
            case "left":
                controller.LeftStir();
                break;
            case "right":
                controller.RightStir();
                break;
            case "wait":
                if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    RunFrames((int)MathF.Ceiling(seconds / FRAME_TIME));
                }
                else
                {
                    notice = "wait takes a number of seconds.";
                }
                break;
            case "click":
                if (canvas.GetComponent<Canvas>().enabled)
                {
                    controller.GameButtonClicked();
                }
                else
                {
                    notice = "There is no button to click.";
                }
                break;
            default:
                notice = $"Unknown command: {line}";
                break;
        }
        RunFrames(FRAMES_PER_COMMAND);
        return notice == null ? Status() : notice + Environment.NewLine + Status();
    }

    /// <summary>The end canvas's title and button label while it is shown, else null.</summary>
    public string EndCanvas()
    {
        return canvas.GetComponent<Canvas>().enabled
            ? string.Join(" / ", canvas.GetComponentsInChildren<Text>().Select(text => text.text))
            : null;
    }

    public string Status()
    {
        var creature = controller.stir.stateMachine;
        var tint = pot.GetComponent<SpriteRenderer>().color;
        var endCanvas = EndCanvas();
        return FormattableString.Invariant(
            $"level {Application.loadedLevel} | {creature.GetType().Name} {creature.GetCurrentState()} | pot ({tint.r:0.##}, {tint.g:0.##}, {tint.b:0.##}) | {(controller.stir.IsIdle() ? "idle" : "stirring")} | {pot.GetComponent<Timer>().timerText.text} | [{string.Join(", ", controller.ings)}] | tray {controller.items.childCount}{(endCanvas == null ? "" : " | " + endCanvas)}");
    }

    public static int Main(string[] args)
    {
        var levels = args.Select(ParseLevel).ToArray();
        if (levels.Length == 0 || levels.Contains(null))
        {
            Console.Error.WriteLine("usage: play CREATURE:START:END ... (CREATURE: Witch, Devil, Warrior, Goat, Taurus or Heretic; START, END: Constants.Colors names)");
            return 2;
        }
        var host = new Host(levels);
        Console.WriteLine(host.Status());
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(host.Command(line));
        }
        return 0;
    }
}
