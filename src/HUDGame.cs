/*
 * Serializable bundle of HUD references and counters, with search and swap starting at five each.
 */
using UnityEngine;

[System.Serializable]
public class HUDGame
{
    public GameObject hudWindow;

    public int search = 5;
    public int swap = 5;
    public int score;

    public UILabel txtlevel;
    public UILabel txtsearch;
    public UILabel txtswap;
    public UILabel txtscore;

    public UISlider timeLine;
}
