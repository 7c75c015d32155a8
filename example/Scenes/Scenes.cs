/*
 * Registers a builder for each scene the game loads by name, and one scene for each group of prototype scripts.
 */
using UnityEngine;

public static class Scenes
{
    public static void RegisterAll()
    {
        Host.RegisterScene("Main", MainScene.Build);
        Host.RegisterScene("Menu_fases", MenuScene.Build);
        Host.RegisterScene("Credits", CreditsScene.Build);
        Host.RegisterScene("SpaceShip", SpaceShipScene.Build);
        Host.RegisterScene("UpgradeControl", UpgradeScene.Build);
        Host.RegisterScene("Osmos", OsmosScene.Build);
        Host.RegisterScene("Desvia", DesviaScene.Build);
        Host.RegisterScene("Rockets", RocketsScene.Build);
        Host.RegisterScene("Enemies", EnemiesScene.Build);
        Host.RegisterScene("Multiplayer", MultiplayerScene.Build);
    }
}
