/*
 * Fills this Text with the saved high score or highest wave, chosen by the object's name ("Score"
 * or "WaveNumber"). A missing key counts as 0. The saved Language value 0, 1 or 2 picks a fixed
 * label, and any other value uses the last label. Objects with any other name keep their text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    private Text txt;

    void Start()
    {
        txt = gameObject.GetComponent<Text>();
        int ScoreCount = PlayerPrefs.GetInt("HighScore", 0);
        int WaveCount = PlayerPrefs.GetInt("HighWave", 0);
        if (name == "Score")
        {
            if (PlayerPrefs.GetInt("Language", 0) == 0)
            {

                txt.text = "HiScore : " + ScoreCount;
            }
            else if (PlayerPrefs.GetInt("Language", 0) == 1)
            {

                txt.text = "ハイスコア : " + ScoreCount;
            }
            else if (PlayerPrefs.GetInt("Language", 0) == 2)
            {

                txt.text = "Puntuación Alta : " + ScoreCount;
            }
            else
            {

                txt.text = "En Yüksek Puan : " + ScoreCount;
            }
        }
        else if (name == "WaveNumber")
        {
            if (PlayerPrefs.GetInt("Language", 0) == 0)
            {
                txt.text = "Maximum reached wave : " + WaveCount;
            }
            else if (PlayerPrefs.GetInt("Language", 0) == 1)
            {
                txt.text = "最大到達波 : " + WaveCount;
            }
            else if (PlayerPrefs.GetInt("Language", 0) == 2)
            {
                txt.text = "Ronda máxima alcanzada : " + WaveCount;
            }
            else
            {
                txt.text = "Ulaşılan en yüksek dalga : " + WaveCount;
            }


        }
    }

}
