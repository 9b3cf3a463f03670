/*
 * Drives ShopController and ShopTab through opening, video unlocks, random unlocks and cash
 * rewards. The constructor wires a minimal scene: a game manager holding the shop board, a cash
 * effect and total, a shop with its buttons and sprites, a tab of six items and a pool of five
 * spare items. Set fills private fields directly. EngineLoop.Run advances time so staggered
 * animations and delayed rewards can be checked. Tests that need instant handling switch
 * EventManager.isButtonEvent off before opening.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : EngineTest
{
    private readonly ShopController shop;
    private readonly ShopTab tab;
    private readonly List<ShopItem> items = new List<ShopItem>();
    private readonly List<ShopItem> pool = new List<ShopItem>();
    private readonly GameObject panel, board;
    private readonly TotalCash total;
    private readonly Sprite unlockedAvatar = new Sprite { name = "unlocked" };

    public ShopTests()
    {
        // Each test starts with button events on and a 0.1 second gap between item animations; the
        // timing checks in the random tab test depend on this gap.
        EventManager.isButtonEvent = true;
        EventManager.itemAnimDelay = 0.1f;
        board = GamePlayScene.Make("ShopBoard", null, true);
        var adsManager = Add<AdsManager>("Ads");
        Add<GameManager>("GameManager", m =>
        {
            m.adsMgr = adsManager;
            Set(m, "ShopBoard", board);
        });
        Add<Canvas_GamePlay>("Canvas");
        var prefabs = GamePlayScene.Make("Prefabs");
        var cash = GamePlayScene.Make("Cash", prefabs.transform, true);
        Add<CashEffect>("CashEffect", c => Set(c, "PrefabCash", cash));
        total = Add<TotalCash>("TotalCash", t => t.textCash = Add<TMP_Text>("Text"));

        panel = GamePlayScene.Make("ShopPanel");
        shop = Add<ShopController>("Shop", s =>
        {
            Set(s, "ShopPanel", panel);
            // Each random button holds its own sprite, so a later swap to the grey sprite can be
            // seen.
            s.UnlockRandomButtonVideo = Button("UnlockRandomVideo", s.spUnlockRandomButtonVideo = new Sprite());
            s.UnlockRandomButtonVideo.AddComponent<MMScaleShake>();
            s.UnlockCashRandomButton = Button("UnlockCashRandom", s.spUnlockCashRandomButton = new Sprite());
            s.CashButtonVideo = Button("CashVideo", new Sprite());
            s.CashButtonVideo.AddComponent<RectTransform>();
            s.spButtonGrey = new Sprite { name = "grey" };
            Set(s, "StartPos", GamePlayScene.Make("StartPos", null, true).transform);
            Set(s, "parentCash", GamePlayScene.Make("ParentCash", null, true).transform);
            Set(s, "totalCash", total);
        });
        tab = Add<ShopTab>("Tab", t =>
        {
            Set(t, "shopController", shop);
            Set(t, "ListItem", items);
            t.AmountItems = 6;
        }, panel.transform);
        // Items sit under the tab and pool entries under a separate object, so placing a pool
        // entry shows up as a move onto an item.
        for (int i = 0; i < 6; i++) items.Add(Item("Item " + i, tab.transform));
        var poolObject = GamePlayScene.Make("Pool", null, true);
        for (int i = 0; i < 5; i++) pool.Add(Item("Pool " + i, poolObject.transform));
        // The tab gets a copy of the list, so removals from it leave the test's own pool list
        // intact for the Contains checks.
        tab.ListCashUnLockRandom = new List<ShopItem>(pool);
        tab.shopItem = items[0];
        shop.ListShopItem = items;
    }

    private static GameObject Button(string name, Sprite sprite)
    {
        var button = GamePlayScene.Make(name, null, true);
        button.AddComponent<Button>();
        button.AddComponent<Image>().sprite = sprite;
        return button;
    }

    /// <summary>
    /// Each item needs two video presses to unlock, and on unlocking swaps its avatar to the shared
    /// unlockedAvatar.
    /// </summary>
    private ShopItem Item(string name, Transform parent) => Add<ShopItem>(name, item =>
    {
        Set(item, "Avt", item.gameObject.AddComponent<Image>());
        Set(item, "UnlockAvt", unlockedAvatar);
        Set(item, "amountVideo", 2);
        Set(item, "textAmount", item.gameObject.AddComponent<TMP_Text>());
    }, parent);

    /// <summary>
    /// Opens the shop with the tab's own items, image and parent.
    /// </summary>
    private void Open() => shop.ItemsShopActive(items, tab.imgTab, tab.ItemsParent, tab);

    [Fact]
    public void OpeningARandomTabPlacesPoolEntriesAndPopsItemsIn()
    {
        tab.isRandomTab = true;
        Open();
        // Opening a random tab leaves isOnRandom off, hides the board and shows the panel.
        Assert.False(shop.isOnRandom);
        Assert.False(board.activeSelf);
        Assert.True(panel.activeSelf);
        Assert.True(shop.UnlockRandomButtonVideo.GetComponent<Button>().interactable);
        // Four of the five pool entries are handed out, one each to items 0 to 3, and placed at
        // each item's local origin. Item 4 gets none, and one entry stays in the list.
        Assert.Single(tab.ListCashUnLockRandom);
        for (int i = 0; i < 4; i++)
        {
            var entry = items[i].transform.GetChild(0).GetComponent<ShopItem>();
            Assert.Contains(entry, pool);
            Assert.True(entry.gameObject.activeSelf);
            Assert.True(entry.transform.localPosition == Vector3.zero);
        }
        Assert.Equal(0, items[4].transform.childCount);
        Assert.All(items, item => Assert.True(item.transform.localScale == Vector3.zero));

        // After 0.05 s the video button is mid-shake. At 0.15 s the first item has begun growing
        // while the last is still at zero, because starts are spaced by itemAnimDelay.
        EngineLoop.Run(0.05f);
        Assert.True(shop.UnlockRandomButtonVideo.transform.localScale.x > 1);
        EngineLoop.Run(0.1f);
        Assert.True(items[0].transform.localScale.x > 0);
        Assert.True(items[5].transform.localScale == Vector3.zero);
        EngineLoop.Run(1.5f);
        Assert.True(shop.UnlockRandomButtonVideo.transform.localScale == Vector3.one);
        Assert.All(items, item => Assert.True(item.transform.localScale == Vector3.one));

        shop.CloseShopPanel();
        Assert.False(panel.activeSelf);
        Assert.True(board.activeSelf);

        // Opening again takes the remaining pool entry, which leaves the list empty.
        Open();
        Assert.Empty(tab.ListCashUnLockRandom);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void UnlockByVideoCountsPressesUntilTheItemUnlocks()
    {
        EventManager.isButtonEvent = false;
        Open();
        // The first press marks the current item as watched and shows progress as presses over
        // amountVideo, here 1/2.
        shop.ButtonUnlockVideo();
        Assert.True(items[0].isWatchVideo);
        Assert.Equal(1, items[0].countPress);
        Assert.Equal("1/2", Get<TMP_Text>(items[0], "textAmount").text);
        Assert.False(items[0].isUnlocked);

        shop.ButtonUnlockVideo();
        Assert.True(items[0].isUnlocked);
        Assert.Same(unlockedAvatar, Get<Image>(items[0], "Avt").sprite);

        // After the unlock, one more press clears every item's count, including the 3 forced onto
        // the others.
        foreach (var item in items.Skip(1)) item.countPress = 3;
        shop.ButtonUnlockVideo();
        Assert.All(items, item => Assert.Equal(0, item.countPress));
    }

    [Fact]
    public void RandomUnlockWatchesEveryItemThenGreysTheTab()
    {
        Open();
        // With button events on and a normal tab, opening turns isOnRandom on.
        Assert.True(shop.isOnRandom);
        items[2].countPress = 3;
        // The unlocked count jumps to AmountItems at once, but the presses land over time. Item 0
        // is pressed at once, item 1 not yet, and all by 0.6 s; item 2 keeps its forced 3.
        shop.ButtonVideoUnlockRandom();
        Assert.Equal(tab.AmountItems, tab.countItemsUnlocked);
        Assert.Equal(1, items[0].countPress);
        Assert.Equal(0, items[1].countPress);
        EngineLoop.Run(0.6f);
        Assert.All(items.Where(i => i != items[2]), item => Assert.Equal(1, item.countPress));
        Assert.Equal(3, items[2].countPress);

        // Opening again once every item is counted greys the cash button and disables both random
        // buttons.
        Open();
        Assert.False(shop.UnlockRandomButtonVideo.GetComponent<Button>().interactable);
        Assert.False(shop.UnlockCashRandomButton.GetComponent<Button>().interactable);
        Assert.Same(shop.spButtonGrey, shop.UnlockCashRandomButton.GetComponent<Image>().sprite);
    }

    [Fact]
    public void CashRandomUnlockTakes3000CoinsWhenNotOnRandom()
    {
        EventManager.isButtonEvent = false;
        GameData.AddCoin(5000);
        Open();
        Assert.False(shop.isOnRandom);
        // When not on random, the press costs 3000, so 5000 falls to 2000; two seconds later the
        // balance reads 2500.
        shop.ButtonCashUnLockRandom();
        Assert.Equal(2000, GameData.Coin());
        Assert.Equal(3000, tab.unlockCashRandomValue);
        EngineLoop.Run(2f);
        Assert.Equal(2500, GameData.Coin());
        Assert.All(items, item => Assert.Equal(0, item.countPress));

        // With 2500 left, below the 3000 price, a second press changes nothing.
        shop.ButtonCashUnLockRandom();
        EngineLoop.Run(2f);
        Assert.Equal(2500, GameData.Coin());
    }

    [Fact]
    public void CashRewardFliesCashIntoTheCoins()
    {
        GameData.AddCoin(3000);
        // One cash clone appears at once and five exist by two seconds, when 500 coins land: 3000
        // becomes 3500, shown as 3.5K.
        shop.ButtonCashVideo();
        Assert.Single(CashEffect.instance.ListCashClone);
        EngineLoop.Run(2f);
        Assert.Equal(5, CashEffect.instance.ListCashClone.Count);
        Assert.Equal(3500, GameData.Coin());
        Assert.Equal("3.5K", total.textCash.text);

        // At 2999 coins a press adds nothing and spawns no clone.
        GameData.AddCoin(-501);
        shop.ButtonCashVideo();
        EngineLoop.Run(2f);
        Assert.Equal(2999, GameData.Coin());
        Assert.Equal(5, CashEffect.instance.ListCashClone.Count);
    }

    [Fact]
    public void TabButtonsSwapCashForVideoAfterAVideo()
    {
        tab.unlockCashRandomValue = 3000;
        // Passing true hides the cash random button, shows the cash video button and keeps
        // isOnRandom off; passing false turns isOnRandom on.
        tab.ActiveConfigButtons(true);
        Assert.False(shop.UnlockCashRandomButton.activeSelf);
        Assert.True(shop.CashButtonVideo.activeSelf);
        Assert.False(shop.isOnRandom);

        tab.ActiveConfigButtons(false);
        Assert.True(shop.isOnRandom);

        foreach (var item in items) item.countPress = 2;
        tab.ResetPress();
        Assert.All(items, item => Assert.Equal(0, item.countPress));
    }
}
