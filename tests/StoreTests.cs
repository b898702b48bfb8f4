/*
 * Runs the example Program end to end and checks its snapshot or the levels saved to PlayerPrefs.
 * Static Data and PlayerPrefs outlive each test.
 */
using Xunit;

public class StoreTests
{
    static string Run(int[] levels, params string[] args)
    {
        // Seeds PlayerPrefs through SaveAbilities, then swaps in a fresh zeroed array, so Data
        // does not keep the caller's array.
        Data._ValueAbilities = levels;
        Data.SaveAbilities();
        Data._ValueAbilities = new int[3];
        Data._IndexCurrentPageStore = 0;
        Program.Main(args);
        return Program.Screen();
    }

    [Fact]
    public void OpenLightsSavedLevels()
    {
        Assert.Equal("x. .x .x |  | xx  | xxx .. xx | .xx... 400, .xxxxx , ...... 200", Run([2, 5, 0], "0", "open"));
        Assert.Equal(1, Data._IndexCurrentPageStore);
    }

    [Fact]
    public void CloseTurnsTheTab()
    {
        Assert.StartsWith(".x", Run(new int[3], "0", "open", "close"));
    }

    [Fact]
    public void BuyPaysAndSaves()
    {
        // Expected result: ability 0 costs 400 at level 2, which leaves 600 coins. A second 0
        // would cost 800, and ability 2 is already at level 5.
        Assert.Equal("x. .x .x | 600 | xx 1 | .x. xx x. | .xxx.. 800, ...... 150, .xxxxx ", Run([2, 0, 5], "1000", "open", "0", "0", "2"));
        Data.LoadAbilities();
        Assert.Equal([3, 0, 5], Data._ValueAbilities);
    }

    [Fact]
    public void MarksShowAndHide()
    {
        Assert.Contains("| xx 2 | xx. xx .. |", Run(new int[3], "200", "open", "new"));
        PanelMenuController.instance._IsShowNew = false;
        AbilitiesController.instance.ReloadNew();
        Assert.Contains("| .. 2 | ... .. .. |", Program.Screen());
    }
}
