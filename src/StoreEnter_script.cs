/*
 * Counts main-menu loads and store-button releases in PlayerPrefs and calls Advertisement.Show on
 * every fifth of each. On release it then loads the Store scene. Each counter persists across
 * sessions under its own key.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class StoreEnter_script : MonoBehaviour
{

    private int storeBtnClick_Counter;
    private int mainMenuLoad_Counter;

    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID");

        // A missing key reads as 0, so the first load stores 1 and later loads increment the saved
        // value.
        if (PlayerPrefs.GetInt("mainMenuLoad_Counter") == 0)
        {
            mainMenuLoad_Counter = 1;
            PlayerPrefs.SetInt("mainMenuLoad_Counter", mainMenuLoad_Counter);
        }
        else
        {
            mainMenuLoad_Counter = PlayerPrefs.GetInt("mainMenuLoad_Counter");
            mainMenuLoad_Counter++;
            PlayerPrefs.SetInt("mainMenuLoad_Counter", mainMenuLoad_Counter);
        }

        // Uses the value just saved; for example, loads 5, 10 and 15 show an ad.
        if(PlayerPrefs.GetInt("mainMenuLoad_Counter") % 5 == 0)
        {
            Advertisement.Show();
        }

    }

    private void OnMouseUp()
    {
        // Works like the load counter: the fifth, tenth and so on release shows an ad.
        if (PlayerPrefs.GetInt("storeBtnClick_Counter") == 0)
        {
            storeBtnClick_Counter = 1;
            PlayerPrefs.SetInt("storeBtnClick_Counter", storeBtnClick_Counter);
        }
        else
        {
            storeBtnClick_Counter = PlayerPrefs.GetInt("storeBtnClick_Counter");
            storeBtnClick_Counter++;
            PlayerPrefs.SetInt("storeBtnClick_Counter", storeBtnClick_Counter);
        }

        if(PlayerPrefs.GetInt("storeBtnClick_Counter") % 5 == 0)
        {
            Advertisement.Show();
        }

        // Runs after any Show call, so every release ends in the Store scene.
        SceneManager.LoadScene("Store");
    
    }
}
