/*
 * Shows a boss's name sprite from a job id and resizes it to the atlas sprite's proportions at the
 * current height.
 */
using UnityEngine;

public class BossBGUI : MonoBehaviour
{
    UISprite nameSprite;

    void Awake()
    {
        nameSprite = GoUtil.getComponent<UISprite>(gameObject, "BossName");
    }

    public void setBoss(int job)
    {
        string spriteName = HeroResource.getHeroNameSprite(job);
        if (!string.IsNullOrEmpty(spriteName))
        {
            if (nameSprite != null)
            {
                nameSprite.spriteName = spriteName;
                UISpriteData atlasSprite = nameSprite.GetAtlasSprite();
                if (atlasSprite != null)
                {
                    atlasSprite.paddingTop = 0;
                    atlasSprite.paddingBottom = 0;
                    atlasSprite.paddingLeft = 0;
                    atlasSprite.paddingRight = 0;

                    int oldWidth = nameSprite.width;
                    // Width keeps the atlas aspect at the current height. For example, a 200×50
                    // atlas sprite at height 40 becomes 160 wide.
                    float newWidth = (float)atlasSprite.width / atlasSprite.height * nameSprite.height;
                    nameSprite.width = (int)newWidth;

                    if (oldWidth > newWidth)
                    {
                        // Half the width lost shifts the tween target left, so a width of 200
                        // falling to 160 moves it 20.
                        int dis = (int)((oldWidth - newWidth) / 2);
                        var tween = nameSprite.gameObject.GetComponent<TweenPosition>();
                        if (tween != null)
                        {
                            tween.to.x -= dis;
                        }
                    }
                }
            }
        }
    }
}
