// The armory shop, the old upgrade screen and the rewarded videos, played from the start.
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests
{
    /// <summary>
    /// Looked up again on each call, so each accessor follows the current scene.
    /// </summary>
    static SaveLoadData Save => SaveLoadData.instance;
    static ArmoryManager Armory => GameObject.Find("ArmoryManager").GetComponent<ArmoryManager>();
    /// <summary>
    /// The manager is found by type; its panel's activeSelf tells whether the modal is open.
    /// </summary>
    static ModalUpgradesManager Modal => UnityEngine.Object.FindObjectOfType<ModalUpgradesManager>();
    static string Tmp(string name) => GameObject.Find(name).GetComponent<TextMeshProUGUI>().text;
    static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;
    /// <summary>
    /// GameObject.Find only returns active objects, so a hidden object counts as not shown.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name) != null;

    // The menu's arsenal button opens the shop, as a player reaches it; returns the save folder.
    static string EnterShop()
    {
        // A fresh save, whose coin balance is 5 in every test below.
        string folder = TestHost.Start();
        Host.Run(3);
        TestHost.Click("arsenal");
        Host.Run(2);
        Assert.Equal("UpgradeControl", SceneManager.GetActiveScene().name);
        return folder;
    }

    static void NoErrors() => Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));

    [Fact]
    public void ShopShowsTheCoinsTheShipsAndTheCurrentShip()
    {
        EnterShop();
        // Only ship 1 is unlocked: locked ships show their PB sprites and ship 2 shows its unlock
        // price. Ship 1, at upgrade level 0, offers its first upgrade price.
        Assert.Equal("5", Tmp("coins"));
        Assert.Equal("imgSpaceShip1_1", Sprite("SpaceShip1"));
        Assert.Equal("imgSpaceShip2PB", Sprite("SpaceShip2"));
        Assert.Equal("imgSpaceShip10PB", Sprite("SpaceShip10"));
        Assert.Equal("$" + Armory.custo_liberar_nave2, Tmp("VlLiberarNave2"));
        Assert.Equal("imgSpaceShip1_1", Sprite("AtualSpaceShip"));
        Assert.Equal(Armory.nave1_energy_inicial.ToString(), Tmp("SpaceShipEnergyTxt"));
        Assert.Equal(Armory.nave1_speed.ToString(), Tmp("SpaceShipSpeedTxt"));
        Assert.Equal("0", Tmp("SpaceShipLevelTxt"));
        Assert.Equal("Upgrade ship $ " + Armory.Custo_upgrade1_nave1, Tmp("VlUpgradeNave"));
        Assert.Equal("Spaceships", Tmp("txtSpaceShips"));
        NoErrors();
    }

    [Fact]
    public void LockedShipOpensTheModalAndYesUnlocksItOnlyWithEnoughCoins()
    {
        string folder = EnterShop();
        int price = Armory.custo_liberar_nave2;
        // Clicking a locked ship opens the modal with its info, its price and the coins available.
        TestHost.Click("SpaceShip2");
        Assert.True(Modal.ModalPanelObject.activeSelf);
        Assert.Equal(LocalizationManager.instance.GetWord("InfoNave2"), Modal.Info.text);
        Assert.Equal("Price $" + price, Modal.valorUpgrade.text);
        Assert.Equal("Available: 5", Modal.coins.text);
        // Yes with too few coins closes the modal, shows the popup and changes nothing.
        TestHost.Click("Button1");
        Assert.False(Modal.ModalPanelObject.activeSelf);
        Assert.Equal("Not enough coins!", Tmp("coinsinsuficient(Clone)"));
        Assert.False(Save.Liberado_Spaceship2);
        Assert.Equal(5, Save.coins);

        // UpCoins adds 10000 coins, which is where the later balances of 10005 come from.
        TestHost.Click("UpCoins");
        TestHost.Click("SpaceShip2");
        // Button3 closes the modal without buying.
        TestHost.Click("Button3");
        Assert.False(Modal.ModalPanelObject.activeSelf);
        Assert.False(Save.Liberado_Spaceship2);
        TestHost.Click("SpaceShip2");
        // Yes with enough coins unlocks the ship, pays for it and selects its first variant.
        TestHost.Click("Button1");
        Assert.True(Save.Liberado_Spaceship2);
        Assert.Equal(10005 - price, Save.coins);
        Assert.Equal("nave2_1", Save.current_spaceship);
        Assert.Equal("imgSpaceShip2_1", Sprite("SpaceShip2"));

        // An unlocked ship is selected with one click and no modal.
        TestHost.Click("SpaceShip1");
        Assert.Equal("nave1_1", Save.current_spaceship);
        Assert.False(Modal.ModalPanelObject.activeSelf);
        TestHost.Click("SpaceShip2");
        Assert.Equal("nave2_1", Save.current_spaceship);
        // Reopening the save shows the unlock, the coins and the choice were stored.
        TestHost.Restart(folder);
        Host.Run(1);
        Assert.True(Save.Liberado_Spaceship2);
        Assert.Equal(10005 - price, Save.coins);
        Assert.Equal("nave2_1", Save.current_spaceship);
        NoErrors();
    }

    [Fact]
    public void UpNaveThroughTheModalRaisesTheShipTwiceThenShowsTheMaxLevel()
    {
        EnterShop();
        TestHost.Click("UpCoins");
        // Prices are read from ArmoryManager before buying, since the expected balances subtract
        // them.
        int first = Armory.Custo_upgrade1_nave1, second = Armory.Custo_upgrade2_nave1;
        // Each upgrade raises the level and selects the next variant: level 1 gives nave1_2 and
        // level 2 gives nave1_3, for 10005 - first - second in all.
        TestHost.Click("UpNaveModalConfirmation");
        Assert.Equal("Price $" + first, Modal.valorUpgrade.text);
        TestHost.Click("Button1");
        Assert.Equal((1, "nave1_2", 10005 - first), (Save.LevelSpaceShip1, Save.current_spaceship, Save.coins));
        TestHost.Click("UpNaveModalConfirmation");
        Assert.Equal("Price $" + second, Modal.valorUpgrade.text);
        TestHost.Click("Button1");
        Assert.Equal((2, "nave1_3", 10005 - first - second), (Save.LevelSpaceShip1, Save.current_spaceship, Save.coins));
        Assert.Equal("imgSpaceShip1_3", Sprite("AtualSpaceShip"));
        // At level 2 the button reads Max and the modal shows the max-level message; Yes then
        // changes neither level nor coins.
        Assert.Equal("Max", Tmp("VlUpgradeNave"));
        TestHost.Click("UpNaveModalConfirmation");
        Assert.Equal("This ship is at its maximum level", Modal.valorUpgrade.text);
        Assert.Equal(LocalizationManager.instance.GetWord("InfoNave1"), Modal.Info.text);
        TestHost.Click("Button1");
        Assert.Equal((2, 10005 - first - second), (Save.LevelSpaceShip1, Save.coins));
        NoErrors();
    }

    [Fact]
    public void UpTimeShootAndUpDanoBuyAtThePricesTheButtonsShow()
    {
        EnterShop();
        TestHost.Click("UpCoins");
        // The price is the number after "$$ " on the button's label, so the test pays what the
        // button shows.
        int shots = int.Parse(Tmp("textoBtnUpTiros").Split("$$ ")[1]);
        TestHost.Click("UpTimeShoot");
        // Each buy adds one to time_shoot (3 to 4) or ten to dano (100 to 110), shown as "4" and
        // "110 %".
        Assert.Equal((4f, 10005 - shots), (Save.time_shoot, Save.coins));
        int damage = int.Parse(Tmp("textoBtnUpDano").Split("$$ ")[1]);
        TestHost.Click("UpDano");
        Assert.Equal((110, 10005 - shots - damage), (Save.dano, Save.coins));
        Assert.Equal(("4", "110 %"), (Tmp("time"), Tmp("dano")));
        NoErrors();
    }

    [Fact]
    public void ZeraResetsTheShopAndVoltarGameGoesBackToTheMenu()
    {
        EnterShop();
        TestHost.Click("UpCoins");
        // UpLevel raises the saved level without charging coins.
        TestHost.Click("UpLevel");
        Assert.Equal((10005, 2), (Save.coins, Save.level));
        // Ship 3 is unlocked and upgraded, then rate and damage are bought, so Zera has every kind
        // of purchase to undo.
        TestHost.Click("SpaceShip3");
        TestHost.Click("Button1");
        TestHost.Click("UpNaveModalConfirmation");
        TestHost.Click("Button1");
        TestHost.Click("UpTimeShoot");
        TestHost.Click("UpDano");
        // Zera restores the fresh-save values and relocks ship 3 at level 0, and the shop display
        // updates at once.
        TestHost.Click("Zera");
        Assert.Equal((5, 1, 100, 3f, "nave1_1"), (Save.coins, Save.level, Save.dano, Save.time_shoot, Save.current_spaceship));
        Assert.Equal((false, 0), (Save.Liberado_Spaceship3, Save.LevelSpaceShip3));
        Assert.Equal("imgSpaceShip3PB", Sprite("SpaceShip3"));
        Assert.Equal("5", Tmp("coins"));
        TestHost.Click("VoltarGame");
        Host.Run(1);
        Assert.Equal("Menu_fases", SceneManager.GetActiveScene().name);
        NoErrors();
    }

    [Fact]
    public void OldScreenRaisesShipLevelsUpToFiveAndSelectsTheirVariants()
    {
        EnterShop();
        for (int i = 0; i < 3; i++) TestHost.Click("UpNave2");
        Assert.Equal((3, "nave2_2", "3"), (Save.LevelSpaceShip2, Save.current_spaceship, GameObject.Find("status2").GetComponent<Text>().text));
        // Six clicks stop at level 5, the old screen's limit, where ship 1's variant is nave1_3.
        for (int i = 0; i < 6; i++) TestHost.Click("UpNave1");
        Assert.Equal((5, "nave1_3", "5"), (Save.LevelSpaceShip1, Save.current_spaceship, GameObject.Find("status1").GetComponent<Text>().text));
        // Choosing a ship selects the variant that matches its level: nave3_1 at level 0, and
        // nave2_2 at ship 2's level 3.
        TestHost.Click("Nave3");
        Assert.Equal("nave3_1", Save.current_spaceship);
        TestHost.Click("Nave2");
        Assert.Equal("nave2_2", Save.current_spaceship);
        NoErrors();
    }

    // Also keeps the mend of LevelManager.SetaLevel: the bought damage percent was divided by 100 in integers (110 -> 1).
    [Fact]
    public void NextRoundFliesTheChosenShipAtTheBoughtRateAndDamage()
    {
        // Ship 2 is bought along with rate and damage upgrades, then the player goes back to the
        // menu and into a round.
        EnterShop();
        TestHost.Click("UpCoins");
        TestHost.Click("SpaceShip2");
        TestHost.Click("Button1");
        TestHost.Click("UpTimeShoot");
        TestHost.Click("UpDano");
        TestHost.Click("VoltarGame");
        Host.Run(1);
        TestHost.Click("freeGame");
        Host.Run(3);
        Assert.Equal("nave2_1(Clone)", GameObject.FindGameObjectWithTag("Player").name);
        var level = GameObject.Find("LevelManager").GetComponent<LevelManager>();
        // The round reads dano as a share, so 110 % becomes 1.1.
        Assert.Equal((4f, 1.1f), (level.time_shoot, level.dano));
        NoErrors();
    }

    [Fact]
    public void VideoAfterAGameOverPaysTheCoinsItOffered()
    {
        TestHost.Start();
        Host.Run(3);
        TestHost.Click("freeGame");
        Host.Run(2);
        // The same tap at (360, 400) that starts a round in SpaceShipTests.
        Host.Press(new Vector2(360, 400));
        Host.Step();
        Host.Release();
        Host.Step();
        GameObject.FindGameObjectWithTag("Player").GetComponent<Spaceship>().healthAmount = 0;
        Host.Run(3);
        string offer = Tmp("txtVideoReward");
        TestHost.Click("videoReward");
        // The coins paid equal the offer with K spelled out, so "$1K Free?" becomes "$1000 Free?",
        // matched against the coins above the starting 5.
        Assert.Equal(offer.Replace("K", "000"), "$" + (Save.coins - 5) + " Free?");
        Assert.True(Shown("moeda_particula(Clone)"));
        NoErrors();
    }

    // Lets 300 s pass since the save's last video: the code counts them on the wall clock.
    static void LetCooldownPass() => Save.UltimoAnuncio = DateTime.Now.AddSeconds(-301);

    // Waits for botaoReward to offer a video and returns the coins offered.
    static int Offer()
    {
        // Waits up to ten steps for the button; the label must then read exactly "Reward $"
        // followed by digits, or the test fails.
        for (int frame = 0; frame < 10 && !Shown("botaoReward"); frame++) Host.Step();
        var offer = System.Text.RegularExpressions.Regex.Match(Tmp("valorVideo"), @"^Reward \$(\d+)$");
        Assert.True(offer.Success);
        return int.Parse(offer.Groups[1].Value);
    }

    [Fact]
    public void RewardVideoInTheShopPaysItsOfferOnceWithTheCoinEffect()
    {
        EnterShop();
        // A fresh save shows no video button until the 300 s since the last video have passed.
        Assert.False(Shown("botaoReward"));
        LetCooldownPass();
        int reward = Offer();
        // Offers lie between 100 and 500 coins.
        Assert.InRange(reward, 100, 500);
        TestHost.Click("botaoReward");
        Assert.Equal(5 + reward, Save.coins);
        Assert.True(Shown("moeda_particula(Clone)"));
        // After three seconds no second payment has come, the coin effect is gone and the button
        // is back for the next video.
        Host.Run(3);
        Assert.Equal(5 + reward, Save.coins);
        Assert.False(Shown("moeda_particula(Clone)"));
        Assert.True(Shown("botaoReward"));
        NoErrors();
    }

    [Fact]
    public void VideoNotWatchedToTheEndPaysNothing()
    {
        EnterShop();
        LetCooldownPass();
        Offer();
        // With AdsHost.CompleteVideos false the video ends before its reward, so no coins and no
        // effect follow.
        AdsHost.CompleteVideos = false;
        TestHost.Click("botaoReward");
        Host.Run(1);
        Assert.Equal(5, Save.coins);
        Assert.False(Shown("moeda_particula(Clone)"));
        NoErrors();
    }

    [Fact]
    public void FailedAdLoadsRetryAfterAPauseAndVideoHandlersAreAddedOnce()
    {
        EnterShop();
        LetCooldownPass();
        Offer();
        TestHost.Click("botaoReward");
        Host.Run(1);
        // The backing delegate of OnAdLoaded is read by reflection. A single entry after a watched
        // video and its reload shows the handler was not added again.
        var loaded = typeof(RewardBasedVideoAd).GetField("OnAdLoaded", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Single(((Delegate)loaded.GetValue(RewardBasedVideoAd.Instance)).GetInvocationList());

        // While loads fail, both statuses read "Falha ao carregar". Once loads work again the code
        // retries by itself, and within 30 s both read "Carregado".
        AdsHost.FailLoads = true;
        Admob.instance.RequestInterstitial();
        Admob.instance.RequestRewardBasedVideo();
        Host.Run(1);
        Assert.Equal(("Falha ao carregar", "Falha ao carregar"), (Admob.instance.status_inter, Admob.instance.status_video));
        AdsHost.FailLoads = false;
        Host.Run(30);
        Assert.Equal(("Carregado", "Carregado"), (Admob.instance.status_inter, Admob.instance.status_video));
        NoErrors();
    }

    // The rules the shop rests on.

    [Theory]
    [InlineData("UpTimeShoot", 5f, 100, 10)]
    [InlineData("UpDano", 3f, 120, 11)]
    public void UpgradePricesAndTheRefusalBelowThem(string button, float timeShoot, int dano, int price)
    {
        EnterShop();
        (Save.time_shoot, Save.dano, Save.coins) = (timeShoot, dano, price - 1);
        // With one coin short the click is refused with the popup, and nothing changes.
        TestHost.Click(button);
        Assert.Equal((timeShoot, dano, price - 1), (Save.time_shoot, Save.dano, Save.coins));
        Assert.True(Shown("coinsinsuficient(Clone)"));
        // Exactly the price buys and leaves 0 coins. At rate 5 the shot upgrade costs 10 and
        // raises the rate to 6; at damage 120 the damage upgrade costs 11 and raises it to 130.
        Save.coins = price;
        TestHost.Click(button);
        var bought = button == "UpTimeShoot" ? (timeShoot + 1, dano) : (timeShoot, dano + 10);
        Assert.Equal((bought.Item1, bought.Item2, 0), (Save.time_shoot, Save.dano, Save.coins));
    }

    [Fact]
    public void EveryShipUnlocksAndUpgradesOnlyWithItsPrice()
    {
        EnterShop();
        // Prices and saved fields are fetched by name, so the loop reaches each ship's numbered
        // fields.
        int Price(string field) => (int)typeof(ArmoryManager).GetField(field).GetValue(Armory);
        object Saved(string field) => typeof(SaveLoadData).GetField(field).GetValue(Save);
        // Tries one coin short, then the exact price, clicking Button1 only when the button opened
        // the modal. The short try must change nothing; the exact one must leave 0 coins and
        // select the given variant.
        void Buy(string button, int price, string field, object before, object after, string ship)
        {
            Save.coins = price - 1;
            TestHost.Click(button);
            if (Modal.ModalPanelObject.activeSelf) TestHost.Click("Button1");
            Assert.Equal((before, price - 1), (Saved(field), Save.coins));
            Save.coins = price;
            TestHost.Click(button);
            if (Modal.ModalPanelObject.activeSelf) TestHost.Click("Button1");
            Assert.Equal((after, 0, ship), (Saved(field), Save.coins, Save.current_spaceship));
        }
        // Order matters: UpNaveModalConfirmation acts on the current ship, which the unlock has
        // just made ship n.
        for (int n = 2; n <= 10; n++)
        {
            Buy("SpaceShip" + n, Price("custo_liberar_nave" + n), "Liberado_Spaceship" + n, false, true, "nave" + n + "_1");
            Buy("UpNaveModalConfirmation", Price("Custo_upgrade1_nave" + n), "LevelSpaceShip" + n, 0, 1, "nave" + n + "_2");
            Buy("UpNaveModalConfirmation", Price("Custo_upgrade2_nave" + n), "LevelSpaceShip" + n, 1, 2, "nave" + n + "_3");
        }
        NoErrors();
    }

    [Fact]
    public void FiveVideosThenTheButtonHidesAndTheCountdownRunsBeforeTheNextOnes()
    {
        EnterShop();
        LetCooldownPass();
        int coins = 5;
        // Five videos in a row, each paying its own offer.
        for (int video = 0; video < 5; video++)
        {
            coins += Offer();
            TestHost.Click("botaoReward");
        }
        Host.Run(1);
        // After five videos the counter is 5, the button hides and a countdown of the 300 s
        // cooldown shows; the range allows for a second or two of wall clock passing.
        Assert.Equal((coins, 5), (Save.coins, Save.quantidade_bonus_visto));
        Assert.False(Shown("botaoReward"));
        Assert.Matches("^Reward (29[89]|300)$", Tmp("tempoNovoVideo"));
        // With the last video 100 s ago, the countdown reads 300 - 100 = 200, give or take a
        // second.
        Save.UltimoAnuncio = DateTime.Now.AddSeconds(-100);
        Host.Step();
        Assert.Matches("^Reward (19[89]|200)$", Tmp("tempoNovoVideo"));
        Assert.False(Shown("botaoReward"));
        // Once the cooldown has passed the button offers again, the counter is back to 0 and the
        // countdown hides.
        LetCooldownPass();
        Offer();
        Assert.Equal(0, Save.quantidade_bonus_visto);
        Assert.False(Shown("tempoNovoVideo"));
        NoErrors();
    }
}
