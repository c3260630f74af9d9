// The example: plays the Unity editor's part, which builds the scene and clicks the buttons.
using System;
using System.Collections.Generic;
using System.Reflection;
using CharacterGenerator;
using UnityEngine;
using UnityEngine.Experimental.U2D.Animation;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Keyed by the name given to AddButton; Main and the tests look up typed or clicked names
    /// here.
    /// </summary>
    public readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    private readonly List<SpriteResolver> spriteResolvers = new List<SpriteResolver>();

    public Scene()
    {
        // Every category gets this same array as its labels, so each group cycles through the same
        // three names in this order.
        string[] labels = { "Knight", "Wizard", "Rogue" };
        var spriteLibrary = new SpriteLibrary { spriteLibraryAsset = new SpriteLibraryAsset() };
        foreach (string category in new[] { "Head", "Torso", "Arms", "Legs" })
        {
            spriteLibrary.spriteLibraryAsset[category] = labels;
            // All four resolvers share one SpriteLibrary. Each starts with a null label, so the
            // scene prints "Head: " and so on until Start runs.
            var spriteResolver = new SpriteResolver { spriteLibrary = spriteLibrary };
            spriteResolver.SetCategoryAndLabel(category, null);
            spriteResolvers.Add(spriteResolver);
        }

        var characterGraphics = new CharacterGraphics();
        // Fill writes non-public instance fields by reflection, as the editor would fill
        // serialized fields. A public or missing field name makes GetField return null, and
        // SetValue then throws.
        Fill(characterGraphics, "spriteResolvers", spriteResolvers.ToArray());

        var presetBodyButton = new PresetBodyButton();
        Fill(presetBodyButton, "characterGraphics", characterGraphics);
        foreach (string label in labels)
        {
            // Since C# 5 each foreach pass gets its own label, so each preset button passes its
            // own label.
            AddButton("preset " + label).onClick.AddListener(() => presetBodyButton.SetAllBodyParts(label));
        }

        // Torso and Arms share one SwitchBodyPart. Buttons are named after the first category
        // only, so "Torso next" exists but "Arms next" does not.
        foreach (string[] categories in new[] { new[] { "Head" }, new[] { "Torso", "Arms" }, new[] { "Legs" } })
        {
            var switchBodyPart = new SwitchBodyPart();
            Fill(switchBodyPart, "characterGraphics", characterGraphics);
            Fill(switchBodyPart, "categories", categories);
            Fill(switchBodyPart, "nextButton", AddButton(categories[0] + " next"));
            Fill(switchBodyPart, "previousButton", AddButton(categories[0] + " previous"));
            // Awake runs only after every field is filled, and Start runs after every Awake, in
            // the order Unity uses.
            switchBodyPart.SendMessage("Awake");
        }

        characterGraphics.SendMessage("Start");
    }

    public override string ToString()
    {
        // Prints resolvers in creation order, for example "Head: Knight, Torso: Knight, Arms:
        // Knight, Legs: Knight".
        return string.Join(", ", spriteResolvers);
    }

    public static void Main()
    {
        var scene = new Scene();
        Console.WriteLine(scene);
        string line;
        // Stops at end of input. State is printed after every line, even one that names no button.
        while ((line = Console.ReadLine()) != null)
        {
            if (scene.buttons.TryGetValue(line, out Button button))
            {
                button.onClick.Invoke();
            }
            Console.WriteLine(scene);
        }
    }

    private Button AddButton(string name)
    {
        var button = new Button();
        // A repeated name overwrites the earlier entry, so only the last button is reachable.
        buttons[name] = button;
        return button;
    }

    private static void Fill(MonoBehaviour component, string field, object value)
    {
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
