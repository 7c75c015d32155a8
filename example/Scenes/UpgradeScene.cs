/*
 * The scene "UpgradeControl": the armory shop (ScrollViewControl with its ship buttons, stats, prices and rewarded
 * video button; the Modal with ModalUpgradesManager's panel; TextoUpgrade's labels) and the old upgrade screen
 * (UpgradeControl's Nave1..3, UpNave1..3 and status1..3), wired as the inspector would have done. SaveLoad,
 * Language, LocalizationManager and Admob come from "Main".
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Builds the "UpgradeControl" scene. Method and Field reach ScrollViewControl's, UpgradeControl's
/// and TextoUpgrade's members by name through reflection.
/// </summary>
public static class UpgradeScene
{
    public static void Build()
    {
        Kit.Camera();
        Kit.Obj("ArmoryManager").AddComponent<ArmoryManager>();
        var ads = Kit.Obj("Adsmanager").AddComponent<AdsManager>();
        ads.moeda_particula = Kit.Prefab("moeda_particula").AddComponent<moeda_particula_control>().gameObject;
        var canvas = Kit.Canvas();

        // The shop. ModalUpgradesManager looks its object up as "ScrollViewContol".
        var shop = Kit.Obj("ScrollViewContol", canvas).AddComponent<ScrollViewControl>();
        // Button "SpaceShip" + i calls ModalUpNave + i and is stored in field SpaceShip + i. Ships
        // 2 to 10 also get a price text inside their button. Ship 1 has none, matching its unlock
        // price of 0 in ArmoryManager.
        for (int i = 1; i <= 10; i++)
        {
            var ship = Kit.Button("SpaceShip" + i, shop.transform, Method(shop, "ModalUpNave" + i));
            Field(shop, "SpaceShip" + i, ship);
            if (i > 1) Field(shop, "VlLiberarNave" + i, Kit.Tmp("VlLiberarNave" + i, ship.transform));
        }
        // Every public Sprite field of ScrollViewControl gets the sprite named after that field. A
        // new Sprite field is therefore filled without any change here.
        foreach (var field in typeof(ScrollViewControl).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (field.FieldType == typeof(Sprite)) field.SetValue(shop, Kit.Sprite(field.Name));
        shop.AtualSpaceShip = Kit.Image("AtualSpaceShip", shop.transform);
        // Each upgrade price text is a child of the button that buys it.
        shop.VlUpgradeNave = Kit.Tmp("VlUpgradeNave", Kit.Button("UpNaveModalConfirmation", shop.transform, shop.UpNaveModalConfirmation).transform);
        shop.textoBtnUpTiros = Kit.Tmp("textoBtnUpTiros", Kit.Button("UpTimeShoot", shop.transform, shop.UpTimeShoot).transform);
        shop.textoBtnUpDano = Kit.Tmp("textoBtnUpDano", Kit.Button("UpDano", shop.transform, shop.UpDano).transform);
        Kit.Button("UpLevel", shop.transform, shop.UpLevel);
        Kit.Button("UpCoins", shop.transform, shop.UpCoins);
        Kit.Button("Zera", shop.transform, shop.Zera);
        Kit.Button("VoltarGame", shop.transform, shop.VoltarGame);
        shop.botaoReward = Kit.Button("botaoReward", shop.transform, shop.VideoReward);
        shop.valorVideo = Kit.Tmp("valorVideo", shop.botaoReward.transform);
        // The reward button and the wait-time text both start hidden.
        shop.botaoReward.gameObject.SetActive(false);
        shop.tempoNovoVideo = Kit.Tmp("tempoNovoVideo", shop.transform);
        shop.tempoNovoVideo.gameObject.SetActive(false);
        // The "Insuficiente" text is a prefab copied onto the canvas.
        shop.coinsinsuficient = Kit.Prefab("coinsinsuficient").AddComponent<TextMeshProUGUI>();
        // Each name must match a public field of ScrollViewControl, or Field throws, as described
        // at its definition.
        foreach (var name in new[] { "coins", "time", "dano", "SpaceShipEnergyTxt", "SpaceShipSpeedTxt", "SpaceShipDanoTxt",
                                     "SpaceShipLevelTxt", "textotirossegundo", "textodano" })
            Field(shop, name, Kit.Tmp(name, shop.transform));
        shop.level = Kit.Text("level", shop.transform);

        // The labels of the ship section.
        var labels = Kit.Obj("TextoUpgrade", canvas).AddComponent<TextoUpgrade>();
        foreach (var name in new[] { "txtSpaceShips", "txtEnergiaNave", "txtSpeedNave", "txtDanoNave", "txtLevelNave" })
            Field(labels, name, Kit.Tmp(name, labels.transform));

        // The dialog: ModalUpgrades on "Modal" opens ModalUpgradesManager's panel.
        var manager = Kit.Obj("ModalUpgradesManager", canvas).AddComponent<ModalUpgradesManager>();
        manager.ModalPanelObject = Kit.Obj("ModalPanelObject", manager.transform);
        var panel = manager.ModalPanelObject.transform;
        manager.Title = Kit.Tmp("Title", panel);
        manager.Info = Kit.Tmp("Info", panel);
        manager.coins = Kit.Tmp("coins", panel);
        manager.valorUpgrade = Kit.Tmp("valorUpgrade", panel);
        manager.Button1 = Kit.Button("Button1", panel);
        manager.Button2 = Kit.Button("Button2", panel);
        manager.Button3 = Kit.Button("Button3", panel);
        // The manager's three button texts are named "Text (TMP)", unlike "Text" in the game-over
        // dialog.
        foreach (var button in new[] { manager.Button1, manager.Button2, manager.Button3 }) Kit.Tmp("Text (TMP)", button.transform);
        manager.ModalPanelObject.SetActive(false);
        Kit.Obj("Modal", canvas).AddComponent<ModalUpgrades>();

        // The old upgrade screen.
        var old = Kit.Obj("UpgradeControl", canvas).AddComponent<UpgradeControl>();
        // Each button calls the UpgradeControl method that shares its name.
        foreach (var name in new[] { "Nave1", "Nave2", "Nave3", "UpNave1", "UpNave2", "UpNave3" })
            Kit.Button(name, old.transform, Method(old, name));
        Kit.FillSlots(old);
    }

    /// <summary>
    /// The named method must be a parameterless void instance method on target. Otherwise
    /// Delegate.CreateDelegate throws ArgumentException.
    /// </summary>
    static UnityAction Method(object target, string name) => (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, name);

    /// <summary>
    /// GetField with no binding flags finds only public fields. A missing name returns null, so the
    /// SetValue call throws NullReferenceException.
    /// </summary>
    static void Field(object target, string name, object value) => target.GetType().GetField(name).SetValue(target, value);
}
