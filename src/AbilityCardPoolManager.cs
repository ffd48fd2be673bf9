/*
 * On Start, becomes the static Instance, preloads 20 pooled cards parented under its own object,
 * and keeps that object and the cards across scene loads.
 */
using UnityEngine;

public class AbilityCardPoolManager : MonoBehaviour
{
    public static AbilityCardPoolManager Instance;

    public AbilityCardPool Pool;
    // Use this for initialization
    void Start()
    {
        Instance = this;

        Pool = new AbilityCardPool();
        Pool.Preload(20);

        foreach (var card in Pool.Objects)
        {
            card.Parent(gameObject);
        }


        DontDestroyOnLoad(gameObject);

    }
}
