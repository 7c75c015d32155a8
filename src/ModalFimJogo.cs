/*
 * Holds the callbacks and preset calls that open the shared ModalFimJogoManager dialog. Awake
 * caches the dialog singleton and GeneralManager, so the Test methods must be called after it.
 * Each Test method passes an optional icon, a title, a message, four callbacks and a layout name,
 * and the manager wires only the callbacks that layout uses. Yes quits the application, Cancel
 * unpauses the game, and No and Ok do nothing beyond the panel closing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using TMPro;

public class ModalFimJogo : MonoBehaviour {
    private ModalFimJogoManager ModalFimJogoManager;
    private DisplayManager DisplayManager;
    /// <summary>
    /// Sprites for the icon slot; only ProgramIcon and InformationIcon are passed below.
    /// </summary>
    public Sprite ErrorIcon;
    public Sprite InformationIcon;
    public Sprite ProgramIcon;
    public Sprite WarningIcon;
    public Sprite QuestionIcon;

    private GameObject generalManager;

    private GameObject Language;

    void Awake()
    {
        // global:: is needed because these fields share their type names.
        ModalFimJogoManager = global::ModalFimJogoManager.Instance();
        DisplayManager = global::DisplayManager.Instance();
        generalManager = GameObject.Find("GeneralManager");
        Language = GameObject.Find("Language");
    }

    /// <summary>
    /// Three-button layout with no icon.
    /// </summary>
    public void TestYNC()
    {
        Sprite SpriteToUse = null;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            "Test Yes No Cancel",
            "Would you like a poke in the eye?\nHow about with a sharp stick?",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            false,
            "YesNoCancel");
    }

    public void TestYNCI()
    {
        Sprite SpriteToUse = ProgramIcon;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            "Test Yes No Cancel Icon",
            "Do you like this icon?",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            true,
            "YesNoCancel");
    }

    /// <summary>
    /// Yes quits; No only closes the panel.
    /// </summary>
    public void TestYN()
    {
        Sprite SpriteToUse = null;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            "Exit",
            "Close App?",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            false,
            "YesNo");
    }

    /// <summary>
    /// In this layout Ok runs TestOkFunction and Cancel unpauses; the Yes and No callbacks are not
    /// wired.
    /// </summary>
    public void TestOkCancel()
    {
        Sprite SpriteToUse = null;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            "Finish Game",
            "Back to menu?",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            false,
            "OkCancel");
    }

    /// <summary>
    /// The Ok layout also fills in the kills, coins and time scoreboard.
    /// </summary>
    public void TestOk()
    {
        Sprite SpriteToUse = null;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            string.Empty,
            "Please hit ok.",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            false,
            "Ok");
    }

    public void TestOkIcon()
    {
        Sprite SpriteToUse = InformationIcon;

        ModalFimJogoManager.MessageBox(
            SpriteToUse,
            "Test OK Icon",
            "Press Ok.",
            new UnityEngine.Events.UnityAction(TestYesFunction),
            new UnityEngine.Events.UnityAction(TestNoFunction),
            new UnityEngine.Events.UnityAction(TestCancelFunction),
            new UnityEngine.Events.UnityAction(TestOkFunction),
            true,
            "Ok");
    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    void TestYesFunction()
    {
        Application.Quit();
    }

    void TestNoFunction()
    {
    }

    /// <summary>
    /// Unpauses; ClosePanel then does the same.
    /// </summary>
    void TestCancelFunction()
    {
        generalManager.GetComponent<GeneralManager>().SetPauseState(false);
    }

    void TestOkFunction()
    {
    }
}
