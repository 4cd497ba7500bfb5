using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen between scenes. Each scene sets SceneNumber before it loads this one; after a
/// moment this opens the scene that follows it in play order.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    // Index n is the scene after the one that set n.
    static readonly string[] nextScene = { "main_scene", "scan_work", "wash_potatoes", "cut_scene", "slice", "frying", "suck",
        "filling", "airfillscene", "pack", "stamping", "boxfill", "loadboxes", "eat" };

    IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(nextScene[SceneNumber]);
    }
}
