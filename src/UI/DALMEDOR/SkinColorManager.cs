/*
 * Builds a skin colour picker from five popup swatches whose colours come from the SdConfig skin
 * table. Clicking a swatch applies its body and face colours to the player model, tints the
 * current-colour widget, stores the zero-based index on the player record and refreshes the page.
 * CurrentColor turns that stored index back into its menu colour.
 */
using UnityEngine;

namespace UI.DALMEDOR
{
  internal class SkinColorManager : ColorManager
  {
    //初始化变量
    public SkinColorManager(Transform btn, Transform popup, UIWidget currentColor) : base(btn, popup, currentColor)
    {
      this.currentColor = currentColor;
    }

    protected override void InitBtns()
    {
      for (int i = 1; i <= 5; i++)
      {
        // Each click handler captures its own copy of i, not the shared loop variable, so swatch
        // skin_color_3 maps to table index 2.
        int idx = i;
        var child = popup.Find(string.Format("skin_color_{0}", i));
        var widget = child.GetComponent<UIWidget>();
        widget.color = jalriNor.Unity.GlobalSingletonScript<SdConfig>.Instance.skinColor.GetMenuColor(idx - 1);
        var skinBodyColor = jalriNor.Unity.GlobalSingletonScript<SdConfig>.Instance.skinColor.GetBodyColor(idx - 1);
        var skinFaceColor = jalriNor.Unity.GlobalSingletonScript<SdConfig>.Instance.skinColor.GetFaceColor(idx - 1);
        GameObjectHelper.AddButtonScript(child.gameObject, () =>
        {
          SingletonComponent<MainPageContext>.Instance.uiPlayerModel.decor.SetSkinColor(skinBodyColor, skinFaceColor);
          currentColor.color = skinBodyColor;
          Database.BFPlayer.SkinColor = idx - 1;
          OnPageShow();
        }, GameObjectHelper.BtnType.Normal, true);
      }
    }

    protected override Color CurrentColor()
    {
      return jalriNor.Unity.GlobalSingletonScript<SdConfig>.Instance.skinColor.GetMenuColor(Database.BFPlayer.SkinColor);
    }
  }
}
