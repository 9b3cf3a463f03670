/*
 * Tests the rate dialog and three UI effects. Build registers the managers whose buttons the
 * dialog locks, then a RateController with five stars, a submit button and its panel. It finishes
 * with a short step so start-up logic runs against whatever PlayerPrefs state the test set first.
 * Locked gathers every button the dialog should disable, with the clap button first so it can be
 * skipped. The effect tests step EngineLoop frame by frame or in larger chunks, and check
 * positions and alpha values against elapsed time.
 */
using System.Collections.Generic;
using System.Linq;
using CalvaTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RateDialogTests : EngineTest
{
    private RateController rate;
    private GameObject panel;
    private readonly List<Button> shopButtons = new List<Button>();
    private Button[] stickers;

    private static Button NewButton(string name, Transform parent = null) => Add<Button>(name, null, parent);

    private void Build()
    {
        Add<AdManager>("AdManager", m =>
        {
            m.btnClapCounter = NewButton("Clap");
            // Each sticker button sits under its own Animator holder, and the dialog toggles that
            // holder's enabled state.
            m.btnStickerImage = Enumerable.Range(0, 2).Select(i =>
            {
                var holder = Add<Animator>("Sticker holder " + i);
                return NewButton("Sticker " + i, holder.transform);
            }).ToArray();
            stickers = m.btnStickerImage;
        });
        Add<MenuUI>("MenuUI", m =>
        {
            m.btnCloseActions = NewButton("Close");
            m.btnSettings = NewButton("Settings");
            m.btnAudibleFilipino = NewButton("Audio");
        });
        Add<Packager>("Packager");
        Add<ShopManager>("ShopManager", m =>
        {
            m.ShopAssign = GamePlayScene.Make("ShopAssign", null, true);
            var packs = GamePlayScene.Make("Packs", m.ShopAssign.transform, true).transform;
            var favorites = GamePlayScene.Make("Favorites", m.ShopAssign.transform, true).transform;
            // The popular button sits one level deeper, inside a Group object, than the pack and
            // favorite buttons.
            var group = GamePlayScene.Make("Group", GamePlayScene.Make("Popular", m.ShopAssign.transform, true).transform, true).transform;
            shopButtons.AddRange(new[] { NewButton("Pack", packs), NewButton("Favorite", favorites), NewButton("Popular item", group) });
        });
        panel = GamePlayScene.Make("RatePanel", null, true);
        rate = Add<RateController>("Rate", r =>
        {
            r.starButton = Enumerable.Range(1, 5).Select(i => NewButton("Star " + i)).ToArray();
            r.btnRate = NewButton("Submit");
            Set(r, "animRate", Add<Animator>("RateAnim"));
            Set(r, "RatePanel", panel);
            Set(r, "Content", GamePlayScene.Make("Content", panel.transform));
        });
        EngineLoop.Run(0.02f);
    }

    private IEnumerable<Button> Locked => new[]
    {
        AdManager.instance.btnClapCounter, MenuUI.instance.btnCloseActions, MenuUI.instance.btnSettings, MenuUI.instance.btnAudibleFilipino,
    }.Concat(stickers).Concat(shopButtons);

    [Fact]
    public void PanelHidesAtStartOnceRated()
    {
        // Storing Rate as 1 before Build makes the panel hide at start.
        PlayerPrefs.SetInt("Rate", 1);
        Build();
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void RateFlowLocksPicksSubmitsAndUnlocks()
    {
        Build();
        Assert.True(panel.activeSelf);
        rate.OpenRatePanel();
        // Opening disables every listed button and the sticker animators, and keeps submit off
        // until a star is picked.
        Assert.All(Locked, b => Assert.False(b.interactable));
        Assert.All(stickers, s => Assert.False(s.transform.parent.GetComponent<Animator>().enabled));
        Assert.False(rate.btnRate.interactable);

        // Picking star 3 disables only that star and enables submit; submitting a rating of 3 then
        // stores Rate as 1.
        rate.RateApplication(3);
        Assert.Equal(new[] { false, false, true, false, false }, rate.starButton.Select(b => b.interactable));
        Assert.True(rate.btnRate.interactable);
        rate.RateInApp();
        Assert.Equal(1, PlayerPrefs.GetInt("Rate"));

        // With the clap marked done, closing unlocks everything except the clap button and
        // re-enables all the stars.
        AdManager.instance._isClapMainDone = true;
        rate.CloseRatePanel();
        Assert.All(Locked.Skip(1), b => Assert.True(b.interactable));
        Assert.False(AdManager.instance.btnClapCounter.interactable);
        Assert.All(rate.starButton, b => Assert.True(b.interactable));
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void DoneListsStayUnlockedAndHighRatingsStoreNothing()
    {
        Build();
        // When the sticker and shop lists are done, their buttons stay usable while the dialog is
        // open; the menu buttons still lock.
        Packager.instance._isStickerListDone = true;
        ShopManager.instance._isShopDone = true;
        rate.OpenRatePanel();
        Assert.All(stickers.Concat(shopButtons), b => Assert.True(b.interactable));
        Assert.False(MenuUI.instance.btnSettings.interactable);

        // A rating of 5 stores no Rate key. With the clap not done, closing unlocks the clap
        // button.
        rate.RateApplication(5);
        rate.RateInApp();
        Assert.False(PlayerPrefs.HasKey("Rate"));
        rate.CloseRatePanel();
        Assert.True(AdManager.instance.btnClapCounter.interactable);
    }
}

public class EffectTests : EngineTest
{
    [Fact]
    public void PraiseBannerMovesThroughItsStopsThenHides()
    {
        var sprite = new Sprite { size = new Vector2(300, 80) };
        var banner = Add<PraiseEffect>("Praise", p =>
        {
            p.imgTextEffect = Add<Image>("Text", null, p.transform);
            p.imgTextEffect.gameObject.AddComponent<RectTransform>();
            p.spGreat = sprite;
            Set(p, "RectDodge", p.gameObject.AddComponent<RectTransform>());
        });
        // The banner's own RectTransform is read for its anchored y position.
        var rect = (RectTransform)banner.transform;
        EngineLoop.Run(0.02f);
        // The banner is hidden first, so the show call has to reactivate it.
        banner.gameObject.SetActive(false);

        banner.PraiseEffectShow(PraiseEffectText.TextType.GREAT);
        Assert.True(banner.gameObject.activeSelf);
        Assert.Same(sprite, banner.imgTextEffect.sprite);
        // The text image takes the GREAT sprite and is sized to match that sprite.
        Assert.True(((RectTransform)banner.imgTextEffect.transform).sizeDelta == sprite.size);

        // The y position must pass each stop in order, to within 0.5 units. The loop ends when the
        // banner hides or after 1.5 s, and the hiding must come between 1.15 and 1.3 s.
        var stops = new[] { -120f, -410f, -50f, 0f };
        int next = 0;
        float hiddenAt = 0;
        for (float t = 0; t < 1.5f && hiddenAt == 0; t += EngineLoop.frameTime)
        {
            EngineLoop.Run(EngineLoop.frameTime);
            if (next < stops.Length && System.Math.Abs(rect.anchoredPosition.y - stops[next]) < 0.5f) next++;
            if (!banner.gameObject.activeSelf) hiddenAt = t;
        }
        Assert.Equal(stops.Length, next);
        Assert.InRange(hiddenAt, 1.15f, 1.3f);
    }

    [Fact]
    public void FadeEffectFadesItsCanvasGroupOnEnable()
    {
        CanvasGroup Fader(bool fadeIn) => Add<FadeEffect>("Fade", f =>
        {
            f.gameObject.AddComponent<CanvasGroup>();
            Set(f, "_isFadeIn", fadeIn);
            // The amounts behave as durations in seconds. After 0.25 s the fade-in with 1 reaches
            // about 0.25, while the fade-out with 0.5 drops from 1 to about 0.5.
            Set(f, "fadeInAmount", 1f);
            Set(f, "fadeOutAmount", 0.5f);
        }).GetComponent<CanvasGroup>();

        var fadeIn = Fader(true);
        var fadeOut = Fader(false);
        Assert.Equal(0, fadeIn.alpha);
        Assert.Equal(1, fadeOut.alpha);
        EngineLoop.Run(0.25f);
        Assert.InRange(fadeIn.alpha, 0.2f, 0.3f);
        Assert.InRange(fadeOut.alpha, 0.45f, 0.55f);
        // After 1.05 s in all, both fades have finished and rest at exactly 1 and 0.
        EngineLoop.Run(0.8f);
        Assert.Equal(1, fadeIn.alpha);
        Assert.Equal(0, fadeOut.alpha);
    }

    [Fact]
    public void GlowEffectPulsesWithoutEnd()
    {
        var glow = Add<Image>("Glow", image => image.color = new Color(1, 1, 1, 0.8f));
        glow.gameObject.AddComponent<GlowEffect>();
        // The image starts at alpha 0.8 but is near 0.25 after the first step. It then swings to
        // about 0.8 and back every half second, for three full pulses.
        EngineLoop.Run(0.02f);
        Assert.InRange(glow.color.a, 0.25f, 0.3f);
        for (int pulse = 0; pulse < 3; pulse++)
        {
            EngineLoop.Run(0.5f);
            Assert.InRange(glow.color.a, 0.75f, 0.8f);
            EngineLoop.Run(0.5f);
            Assert.InRange(glow.color.a, 0.25f, 0.3f);
        }
    }
}
