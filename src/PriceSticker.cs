/*
 * Shows the gold cost of raising an ability card's level: green when the session has enough gold,
 * red when it does not. Create instantiates and names the sticker. Start syncs once and subscribes
 * to gold and level changes, which re-sync it. Sync removes the sticker for max-level cards and
 * potions.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PriceSticker : MonoBehaviour
{
    public AbilityData Data;
    public Text CostText;
    public Image StickerSprite;

	public static readonly string GAMEOBJECT_NAME = "price_sticker";

	public static PriceSticker Create(AbilityData data, Vector3 position)
	{
		var priceSticker =  Prefab<PriceSticker>.CreatePrefab(position, Sprites.PREFAB_UI_PATH);

		priceSticker.Data = data;
		priceSticker.gameObject.name = PriceSticker.GAMEOBJECT_NAME;

        return priceSticker;
	}

    // Use this for initialization
	void Start ()
	{
		Sync();
        BattleApp.Instance.GoldCountUpdated += Instance_GoldCountUpdated;
		Data.LevelUpdated += Data_LevelUpdated;
	}

	private void Data_LevelUpdated()
	{
		Sync();
	}

	private void Instance_GoldCountUpdated(int goldAcquired, int newTotalGold)
	{
		Sync();
	}

	private void Sync()
	{
		// Destroy takes effect at the end of the frame, so the rest of Sync still runs this time.
		if (this.Data.Level == Stats.MAX_CARD_LEVEL || this.Data.Effect is Potion)
		{
			GameObject.Destroy(this.gameObject);
		}

		// Example: 50 gold against a cost of 40 at the current level gives green.
		if (Session.Instance.Gold >= Stats.GoldCostForCardLevel(this.Data.Level))
		{
			this.StickerSprite.sprite = ResourceCache.Instance.GetSprite(Sprites.STICKER_GREEN);
		}
		else
		{
			this.StickerSprite.sprite = ResourceCache.Instance.GetSprite(Sprites.STICKER_RED);
		}

		// Rich text shows the dollar sign at size 60 after the number.
		this.CostText.text = Stats.GoldCostForCardLevel(this.Data.Level) + "<size='60'>$</size>";
	}

	private void OnDestroy()
	{
		BattleApp.Instance.GoldCountUpdated -= Instance_GoldCountUpdated;
		Data.LevelUpdated -= Data_LevelUpdated;
    }
}
