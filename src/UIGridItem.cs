/*
 * Drives one tile in an item grid. Init looks up the ItemInfo by id, keeps the tooltip the tile
 * reports to, and draws the tile. RenderView picks the icon and frame colour from the purchased
 * flag, the first three characters of the item's type name, and the owned value, which serves as
 * an achievement state. ButtonClick shows a purchased item in the tooltip. On a locked item it
 * also marks the item seen, plays an effect and grants a reward, and it always redraws afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGridItem : MonoBehaviour {

	public Image icon;
	public Image frame;
	public ItemInfo itemInfo;
	private GridToolTip gridToolTip;
    public GameObject expl;

    /// <summary>
    /// This is compared with the first three characters of the type name, so only types whose name
    /// starts with these characters get the custom styling.
    /// </summary>
    private string customPrefix="ac_";
    private string typePrefix=string.Empty;

	public void Init(string itemId,GridToolTip setGridToolTip)
	{
		itemInfo = ItemInfo.FindItem(itemId);
		gridToolTip=setGridToolTip;
		icon.sprite = itemInfo.icon;
		RenderView();
	}

	public void RenderView()
	{
        if(itemInfo==null)
        {
            return;
        }

        if (itemInfo.purchased)
        {
            // Substring(0,3) needs a type name of at least three characters; a shorter name throws
            // ArgumentOutOfRangeException.
            typePrefix=itemInfo.type.ToString().Substring(0,3);

            // Only types starting with "ac_" or "ach" are restyled here. Other purchased types
            // keep the icon that Init assigned.
            if (string.Equals(typePrefix, customPrefix)||string.Equals(typePrefix, "ach"))
            {
                // owned holds an achievement state as a double, so the enum is cast for the
                // comparison. A locked state shows the question-mark sprite and hides the frame.
                if (itemInfo.owned == (double)ItemInfo.ACHIEVEMENT.LOCKED)
                {
                    icon.sprite = ItemInfo.getSprite((int)ItemInfo.ACHIEVEMENT.QUESTIONMARK);
                    frame.color = Color.clear;
                }
                else
                {
                    if (string.Equals(typePrefix, customPrefix) && itemInfo.owned == (double)ItemInfo.ACHIEVEMENT.SEEN)
                    {
                        icon.sprite = ItemInfo.getSprite((int)ItemInfo.ACHIEVEMENT.SEEN_CUSTOM);
                    }

                    if (string.Equals(typePrefix, "ach") && itemInfo.owned == (double)ItemInfo.ACHIEVEMENT.SEEN)
                    {
                        icon.sprite = ItemInfo.getSprite((int)ItemInfo.ACHIEVEMENT.SEEN_CORP);
                    }

                    // The tile whose item is the tooltip's current item is framed yellow, and
                    // every other unlocked tile is framed gray.
                    if (itemInfo == GridToolTip.curInfo)
                    {
                        frame.color = Color.yellow;
                    }
                    else if(frame)
                    {
                        frame.color = Color.gray;
                    }
                }
            }
        }
        else
        {
            // Any unpurchased item shows the locked sprite, whatever its type.
            icon.sprite = ItemInfo.getSprite((int)ItemInfo.ACHIEVEMENT.LOCKED_EVO);
            frame.color = Color.clear;
        }
	}

    public void Explosion()
    {
        GameObject killEffect = Instantiate(expl, transform.position, transform.rotation);
        // worldPositionStays true keeps the effect at the tile's screen spot while it moves under
        // the UI root. SetAsLastSibling then draws it above the root's other children.
        killEffect.transform.SetParent(GameController.UI.gameObject.transform,true);
        killEffect.transform.SetAsLastSibling();
        // The effect destroys itself after just under a second, so nothing else has to clean it
        // up.
        Destroy(killEffect, 0.98f);
    }

	public void  ButtonClick(){
		if(itemInfo.purchased)
		{
			gridToolTip.SetNewItem(itemInfo);
		}else{
		}

        // This runs whether or not the item is purchased. Because owned moves from LOCKED to SEEN
        // here, a second click does not repeat the effect or reward unless owned is set back to
        // LOCKED.
        if(itemInfo.owned==(double)ItemInfo.ACHIEVEMENT.LOCKED)
        {
            itemInfo.owned = (double)ItemInfo.ACHIEVEMENT.SEEN;
            Explosion();
            IntegrationDailyRewards.GiveRewardOfTime(120f,10);
            AudioController.getSingleton().PlaySFX(SoundClipId.SFX_POSTIVE_2, 0.5f);
            gridToolTip.CheckStatus();
        }

        RenderView();
	}

    public void Start()
    {
    }

     
}
