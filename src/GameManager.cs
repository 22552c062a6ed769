/*
 * Keeps shared integer settings and level counters in one lazily created object, reachable only
 * through the instance property because the constructor is private.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public sealed class GameManager
{
    public int setingchose = 2;
    public int levelnois = 1;
    public int levelopenis = 1;
    private static GameManager GM = null;
    private int levelpass;
    public int carsno;
    public int limit;
    private GameManager()
    {
    }
    public static GameManager instance
    {
        get
        {
            // The first read creates the object; every later read returns that same one.
            if (GM == null)
            {
                GM = new GameManager();
            }
            return GM;
        }
    }
}
