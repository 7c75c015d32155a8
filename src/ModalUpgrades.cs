/*
 * Opens the armory's shared ModalUpgradesManager panel for a ship and holds the callbacks its
 * buttons run. UpgradeSpaceShip(type) asks to upgrade the current ship: OK runs
 * ScrollViewControl.UpNave. LiberaSpaceShip("spaceshipN") asks to unlock ship N: Yes runs
 * ScrollViewControl.UpNaveN, which buys it when the coins suffice. Cancel only closes the panel,
 * which the manager does after every button. Awake caches the panel and the ScrollViewControl, so
 * both must be in the scene.
 */
using UnityEngine;
using UnityEngine.Events;

public class ModalUpgrades : MonoBehaviour
{
    private ModalUpgradesManager ModalUpgradesManager;
    private ScrollViewControl scrollViewControl;
    private string spaceship;

    void Awake()
    {
        // global:: is needed because the field shares its type's name.
        ModalUpgradesManager = global::ModalUpgradesManager.Instance();
        scrollViewControl = FindObjectOfType<ScrollViewControl>();
    }

    /// <summary>
    /// Upgrade layout: OK and Cancel.
    /// </summary>
    public void UpgradeSpaceShip(string Type)
    {
        ModalUpgradesManager.MessageBox(
            LocalizationManager.instance.GetWord("MelhorarNave"),
            string.Empty,
            Type,
            new UnityAction(YesFunction),
            new UnityAction(NoFunction),
            new UnityAction(CancelFunction),
            new UnityAction(OkFunction),
            "UpgradeSpaceShip");
    }

    /// <summary>
    /// Unlock layout: Yes and Cancel; the ship is remembered for YesFunction.
    /// </summary>
    public void LiberaSpaceShip(string Type)
    {
        spaceship = Type;
        ModalUpgradesManager.MessageBox(
            string.Empty,
            string.Empty,
            Type,
            new UnityAction(YesFunction),
            new UnityAction(NoFunction),
            new UnityAction(CancelFunction),
            new UnityAction(OkFunction),
            "LiberaSpaceShip");
    }

    void OkFunction()
    {
        scrollViewControl.UpNave();
    }

    void YesFunction()
    {
        switch (spaceship)
        {
            case "spaceship1": scrollViewControl.UpNave1(); break;
            case "spaceship2": scrollViewControl.UpNave2(); break;
            case "spaceship3": scrollViewControl.UpNave3(); break;
            case "spaceship4": scrollViewControl.UpNave4(); break;
            case "spaceship5": scrollViewControl.UpNave5(); break;
            case "spaceship6": scrollViewControl.UpNave6(); break;
            case "spaceship7": scrollViewControl.UpNave7(); break;
            case "spaceship8": scrollViewControl.UpNave8(); break;
            case "spaceship9": scrollViewControl.UpNave9(); break;
            case "spaceship10": scrollViewControl.UpNave10(); break;
        }
    }

    void NoFunction()
    {
    }

    void CancelFunction()
    {
    }
}
