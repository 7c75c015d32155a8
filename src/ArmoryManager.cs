/*
 * Holds the armory's tuning as inspector data: the price to unlock each of the ten ships and of
 * its two upgrades, the ships' starting energy and speed, the damage a collision deals the player
 * ship, and the energy and damage of the homing missile at each of its five levels. Ship 1 comes
 * unlocked, so its unlock price is zero. Every other script reads these values from the object
 * named "ArmoryManager".
 */
using UnityEngine;

public class ArmoryManager : MonoBehaviour
{
    [Header("Liberar naves")]
    public int custo_liberar_nave1 = 0;
    public int custo_liberar_nave2 = 100;
    public int custo_liberar_nave3 = 200;
    public int custo_liberar_nave4 = 400;
    public int custo_liberar_nave5 = 600;
    public int custo_liberar_nave6 = 800;
    public int custo_liberar_nave7 = 1000;
    public int custo_liberar_nave8 = 1500;
    public int custo_liberar_nave9 = 2000;
    public int custo_liberar_nave10 = 3000;

    [Header("Upgrade 1 (segundo canhao)")]
    public int Custo_upgrade1_nave1 = 50;
    public int Custo_upgrade1_nave2 = 75;
    public int Custo_upgrade1_nave3 = 100;
    public int Custo_upgrade1_nave4 = 150;
    public int Custo_upgrade1_nave5 = 200;
    public int Custo_upgrade1_nave6 = 250;
    public int Custo_upgrade1_nave7 = 300;
    public int Custo_upgrade1_nave8 = 400;
    public int Custo_upgrade1_nave9 = 500;
    public int Custo_upgrade1_nave10 = 600;

    [Header("Upgrade 2 (terceiro canhao)")]
    public int Custo_upgrade2_nave1 = 150;
    public int Custo_upgrade2_nave2 = 200;
    public int Custo_upgrade2_nave3 = 300;
    public int Custo_upgrade2_nave4 = 400;
    public int Custo_upgrade2_nave5 = 500;
    public int Custo_upgrade2_nave6 = 600;
    public int Custo_upgrade2_nave7 = 800;
    public int Custo_upgrade2_nave8 = 1000;
    public int Custo_upgrade2_nave9 = 1200;
    public int Custo_upgrade2_nave10 = 1500;

    [Header("Naves")]
    // Spaceship starts every ship with 2 energy and takes dano_colisao_nave per enemy contact.
    public int dano_colisao_nave = 1;
    public int nave1_energy_inicial = 2;
    public int nave2_energy_inicial = 2;
    public int nave3_energy_inicial = 2;
    public int nave4_energy_inicial = 2;
    public int nave5_energy_inicial = 2;
    public int nave6_energy_inicial = 2;
    public int nave7_energy_inicial = 2;
    public int nave8_energy_inicial = 2;
    public int nave9_energy_inicial = 2;
    public int nave10_energy_inicial = 2;
    // The same top speeds Spaceship gives the three ship families.
    public int nave1_speed = 10;
    public int nave2_speed = 12;
    public int nave3_speed = 15;

    [Header("Missil")]
    public int missil_energy_level1 = 3;
    public int missil_energy_level2 = 4;
    public int missil_energy_level3 = 5;
    public int missil_energy_level4 = 6;
    public int missil_energy_level5 = 8;
    public int dano_enemy__missil_level1 = 1;
    public int dano_enemy__missil_level2 = 1;
    public int dano_enemy__missil_level3 = 1;
    public int dano_enemy__missil_level4 = 2;
    public int dano_enemy__missil_level5 = 2;
}
