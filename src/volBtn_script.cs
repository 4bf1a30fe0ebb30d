/*
 * Toggles a saved sound on/off preference, swapping the button sprite and stopping or playing the
 * AudioSource. Start restores the saved state and sets spriteCtr's parity to match. Each mouse
 * release flips that parity: odd means on, even means off.
 */
using UnityEngine;

public class volBtn_script : MonoBehaviour
{
    public Sprite spriteOn;
    public Sprite spriteOff;
    private int spriteCtr;

    public AudioSource Audio_AllSounds_On;

    // Start is called before the first frame update
    void Start()
    {
        Audio_AllSounds_On.clip = Audio_AllSounds_On.GetComponent<AudioSource>().clip;

        // A missing preference counts as on and is written back as "on".
        if (PlayerPrefs.GetString("isvolMasterOn") == string.Empty || PlayerPrefs.GetString("isvolMasterOn") == "on")
        {
            PlayerPrefs.SetString("isvolMasterOn", "on");
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteOn;

            spriteCtr = 1;
        }

        else if (PlayerPrefs.GetString("isvolMasterOn") == "off")
        {
            PlayerPrefs.SetString("isvolMasterOn", "off");
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteOff;

            spriteCtr = 0;
        }



    }

    private void OnMouseUp()
    {
        // From 1 (on), a release gives 2, which turns sound off; from 0 (off), it gives 1, which
        // turns sound on.
        spriteCtr++;

        if (spriteCtr % 2 == 0)
        {
            PlayerPrefs.SetString("isvolMasterOn", "off");
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteOff;
            Audio_AllSounds_On.Stop();


        } 
        else
        {
            PlayerPrefs.SetString("isvolMasterOn", "on");
            gameObject.GetComponent<SpriteRenderer>().sprite = spriteOn;
            Audio_AllSounds_On.Play();
        }

    }

}
