/*
 * "Credits", opened by the menu's info button: no script of the game belongs to it, so it holds the view and an
 * empty canvas; the music goes on (AudioManager plays the menu music outside "SpaceShip").
 */
public static class CreditsScene
{
    public static void Build()
    {
        Kit.Camera();
        Kit.Canvas();
    }
}
