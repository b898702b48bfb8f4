/*
 * Builds a small store scene out of plain GameObjects, replays command-line button presses against
 * it, and prints a text snapshot after each one. LoadScene creates the menu, the coin label and
 * three store pages, and keeps the objects whose active state Screen reports. Main sets the coin
 * total from the first argument, then sends each later press to the abilities page.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    static Text lbCoin;
    static GameObject[][] shown;

    public static AbilitiesController LoadScene()
    {
        new GameObject("PanelMenu").AddComponent<PanelMenuController>()._IsShowNew = true;
        new GameObject("PanelStoreState").AddComponent<PannelStoreStateManager>()._lbCoin = lbCoin = Texts(1)[0];
        var power = new GameObject().AddComponent<PowerUpController>();
        power._ListObjTab = Objects(2);
        power._listImgBtnNew = Objects(2);
        var uti = new GameObject().AddComponent<UtilitiesController>();
        uti._ListObjTab = Objects(2);
        uti._listImgBtnNew = Objects(2);
        var abilities = new GameObject().AddComponent<AbilitiesController>();
        abilities._ListObjTab = Objects(2);
        abilities._ListSpriteAbilities = [new(), new()];
        abilities._ListObjImageAbilities = Objects(3);
        // Each of the three rows gets six Images: one on the row itself when i % 6 is 0, and five
        // on new children; for example, i = 7 lands in row 1 as a child.
        for (var i = 0; i < 18; i++)
        {
            var row = abilities._ListObjImageAbilities[i / 6];
            (i % 6 == 0 ? row : new("", row)).AddComponent<Image>();
        }
        abilities._ListTextPrice = Texts(3);
        abilities._listImgBtnNew = Objects(3);
        abilities._imgNew = Objects(2);
        abilities._lbNew = Texts(2);
        // This order fixes placeholders 0 to 6 in Screen's format string.
        shown = [abilities._ListObjTab, power._ListObjTab, uti._ListObjTab, abilities._imgNew, abilities._listImgBtnNew, power._listImgBtnNew, uti._listImgBtnNew];
        return abilities;
    }

    static GameObject[] Objects(int count) => [.. Enumerable.Range(0, count).Select(i => new GameObject())];

    static Text[] Texts(int count) => [.. Objects(count).Select(o => o.AddComponent<Text>())];

    public static string Screen()
    {
        var abilities = AbilitiesController.instance;
        // For each row, x marks an Image whose sprite is the second sprite, compared by reference,
        // and the row's price text follows, as in .xx... 400.
        var pips = abilities._ListObjImageAbilities.Select((row, i) => string.Concat(row.GetComponentsInChildren<Image>().Select(img => img.sprite == abilities._ListSpriteAbilities[1] ? "x" : ".")) + " " + abilities._ListTextPrice[i].text);
        return string.Format("{0} {1} {2} | {7} | {3} {8} | {4} {5} {6} | ", [.. shown.Select(list => string.Concat(list.Select(o => o.activeSelf ? "x" : "."))), lbCoin.text, abilities._lbNew[0].text]) + string.Join(", ", pips);
    }

    public static void Main(string[] args)
    {
        var abilities = LoadScene();
        Data._CoinAll = int.Parse(args[0]);
        foreach (var press in args[1..])
        {
            // Any other word must parse as an integer for btnUpdate, or int.Parse throws.
            if (press == "open" || press == "close")
                abilities.setTab(press == "open");
            else if (press == "new")
                abilities.ReloadNew();
            else if (press == "hide")
                abilities.HideNew();
            else
                abilities.btnUpdate(int.Parse(press));
            System.Console.WriteLine(press + ": " + Screen());
        }
    }
}
