/*
 * Presents a newly unlocked hero skin: Start fills in the name and portrait for the given hero and
 * skin index, plays a level-up sound, and the start button hides the view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NewSkinView : MonoBehaviour
{
    public Image HeroImage;
    public Text HeroName;
    public Button StartButton;
    /// <summary>
    /// Must be set before Start runs; Item2 is the skin index.
    /// </summary>
    public Tuple<Hero, int> HeroClassSkinIndex;

    // Use this for initialization
    void Start()
    {
        Hero hero = HeroClassSkinIndex.Item1;
        int skinIndex = HeroClassSkinIndex.Item2;
        HeroName.text = hero.GetAlternateName(HeroClassSkinIndex.Item2);

        string spriteName = Sprites.CHARACTER_UI_PATH + hero.HeroClass.ToString();

        // Skin 0 uses the plain class sprite; skin 2, for example, loads the class name with 2
        // appended.
        if (skinIndex != 0)
        {
            spriteName += skinIndex;
        }
        HeroImage.sprite = Resources.Load<Sprite>(spriteName);

        StartButton.onClick.AddListener(() =>
        {
            FMODUnity.RuntimeManager.PlayOneShot(Sounds.BUTTON_CLICK);

            gameObject.SetActive(false);
        });

        FMODUnity.RuntimeManager.PlayOneShot(Sounds.LEVEL_UP);
    }
}
