/*
 * Builds a fresh Scene for each test, clicks the named buttons in order and compares the printed
 * state of the four resolvers.
 */
using Xunit;

public class JobTests
{
    private static string Click(params string[] names)
    {
        var scene = new Scene();
        foreach (string name in names)
        {
            // An unknown name throws KeyNotFoundException here, whereas Main skips it.
            scene.buttons[name].onClick.Invoke();
        }
        return scene.ToString();
    }

    [Fact]
    public void DressesAtStart()
    {
        Assert.Equal("Head: Knight, Torso: Knight, Arms: Knight, Legs: Knight", Click());
    }

    [Fact]
    public void SwitchesOwnGroupAndWraps()
    {
        // Legs previous wraps from Knight to Rogue, then two nexts go Rogue to Knight to Wizard.
        Assert.Equal("Head: Wizard, Torso: Rogue, Arms: Rogue, Legs: Wizard",
            Click("Head next", "Torso previous", "Legs previous", "Legs next", "Legs next"));
    }

    [Fact]
    public void PresetSwitchesAllAndGroupsGoOnFromIt()
    {
        Assert.Equal("Head: Rogue, Torso: Wizard, Arms: Wizard, Legs: Knight",
            Click("preset Wizard", "Head next", "Legs previous"));
    }
}
