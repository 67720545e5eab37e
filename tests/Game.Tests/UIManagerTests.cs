/*
 * Tests drive the window stack through UIManager.inst and advance the engine by hand with
 * EngineLoop.Frame and EngineLoop.Run. Whether a check sits before or after a frame tells whether
 * an effect happens at once or waits. The constructor resets the loop and creates the manager, and
 * startMain opens the main view and runs one frame. PlainView records its open parameters and
 * counts event registrations. CoverView changes only the default open type to hideOther, which
 * lets the tests see which views are hidden and re-registered as windows stack and close.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// The window system as the start sets it up: UIManager under the UI root, the loading view, then
// the main view. Views here are plain UIViewBase scripts on placeholder prefabs.
public class UIManagerTests
{
    public class PlainView : UIViewBase
    {
        public object[] openParams;
        /// <summary>
        /// The counters go up once per registEvent or unRegistEvent call, so a test can tell how
        /// often the manager switched a view's events off and on.
        /// </summary>
        public int registCount, unRegistCount;

        /// <summary>
        /// The parameters are stored before the first yield, and OpenViewGoesOverTheMainView reads
        /// them straight after openView with no frame run in between.
        /// </summary>
        public override IEnumerator OnViewOpen(params object[] paramList)
        {
            openParams = paramList;
            yield return null;
        }

        public override void registEvent() { registCount++; }

        public override void unRegistEvent() { unRegistCount++; }
    }

    public class CoverView : PlainView
    {
        /// <summary>
        /// Overriding only the open type makes this view hide the windows below it; the recording
        /// and counters come unchanged from PlainView.
        /// </summary>
        public override WindowOpenType deafultOpenType
        {
            get { return WindowOpenType.hideOther; }
        }
    }

    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts from a reset loop and a
    /// newly created manager.
    /// </summary>
    public UIManagerTests()
    {
        EngineLoop.Reset();
        UIManager.create();
    }

    /// <summary>
    /// The frame lets the main view's open finish before the first isMainUITop check.
    /// </summary>
    static void startMain()
    {
        UIManager.inst.openMainView();
        EngineLoop.Frame();
    }

    static GameObject mainObj()
    {
        return UIManager.inst.getView<MainView>().gameObject;
    }

    [Fact]
    public void OpenViewGoesOverTheMainView()
    {
        startMain();
        Assert.True(UIManager.inst.isMainUITop());

        PlainView view = UIManager.inst.openView<PlainView>(7);
        Assert.Equal(new object[] { 7 }, view.openParams);
        Assert.False(UIManager.inst.isMainUITop());
        Assert.True(mainObj().activeSelf);
        // Zero here because opening does not count a registration; registCount only rises in
        // HideOtherHidesTheViewsBelowUntilItCloses, when a covered view is shown again.
        Assert.Equal(0, view.registCount);

        // Closing a view destroys it, and Unity destroys objects only at the end of a frame, so
        // the frame is needed before the view compares equal to null.
        UIManager.inst.closeWindowReq(view.gameObject);
        EngineLoop.Frame();
        Assert.True(view == null);
        Assert.True(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void WhileLoadingNewViewsGoUnderTheLoadingView()
    {
        GameObject loading = UIManager.inst.getView<LoadingView>().gameObject;
        PlainView view = UIManager.inst.openView<PlainView>();
        // While loading is up, a new view goes behind it, with a larger local z and a lower panel
        // depth. This is the reverse of DepthAndZFollowTheStackOrder, where each later window goes
        // higher and nearer.
        Assert.True(view.transform.localPosition.z > loading.transform.localPosition.z);
        Assert.True(view.GetComponent<UIPanel>().depth < loading.GetComponent<UIPanel>().depth);
        UIManager.inst.openView<CoverView>();
        // A hideOther view leaves the loading view shown, though it still hides the plain view
        // beneath it.
        Assert.True(loading.activeSelf);
        Assert.False(view.gameObject.activeSelf);
        Assert.False(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void HideOtherHidesTheViewsBelowUntilItCloses()
    {
        startMain();
        PlainView below = UIManager.inst.openView<PlainView>();
        CoverView cover = UIManager.inst.openView<CoverView>();
        Assert.False(below.gameObject.activeSelf);
        Assert.False(mainObj().activeSelf);
        // Hiding a view also unregisters its events once, and showing it again on close registers
        // them once.
        Assert.Equal(1, below.unRegistCount);
        Assert.Equal(0, cover.registCount);

        UIManager.inst.closeWindowReq(cover.gameObject);
        // These hold with no frame run, because showing the views below happens in the close call
        // itself; only the cover's destroy waits for the frame.
        Assert.True(below.gameObject.activeSelf);
        Assert.True(mainObj().activeSelf);
        Assert.Equal(1, below.registCount);
        EngineLoop.Frame();
        Assert.True(cover == null);
    }

    [Fact]
    public void DepthAndZFollowTheStackOrder()
    {
        startMain();
        PlainView middle = UIManager.inst.openView<PlainView>();
        // A bare GameObject under the manager is stacked with openWindowReq even though it is not
        // a view. The loop below reads a UIPanel from it, so the open must give it one.
        GameObject panelObj = new GameObject("detail");
        panelObj.transform.parent = UIManager.inst.transform;
        UIManager.inst.openWindowReq(panelObj);

        GameObject[] order = { mainObj(), middle.gameObject, panelObj };
        // Walks adjacent pairs from the main view up, through middle and then detail: each later
        // window must have a higher panel depth and a smaller local z.
        for (int i = 1; i < order.Length; i++)
        {
            Assert.True(order[i].GetComponent<UIPanel>().depth > order[i - 1].GetComponent<UIPanel>().depth);
            Assert.True(order[i].transform.localPosition.z < order[i - 1].transform.localPosition.z);
        }

        // A window that is not a view is only hidden on close, and can be stacked again.
        UIManager.inst.closeWindowReq(panelObj);
        EngineLoop.Frame();
        // Still a live object after the frame, unlike a closed view, which is destroyed.
        Assert.False(panelObj == null);
        Assert.False(panelObj.activeSelf);
        UIManager.inst.openWindowReq(panelObj);
        Assert.True(panelObj.activeSelf);
    }

    [Fact]
    public void CloseScaleShrinksTheWindowThenHidesIt()
    {
        startMain();
        GameObject panelObj = new GameObject("records");
        UIManager.inst.openWindowReq(panelObj);
        bool closed = false;
        // The last argument is the callback that sets closed once the shrink has ended.
        UIManager.inst.closeWindowReq(panelObj, WindowCloseEffect.closeScale, false, true, () => closed = true);
        // The window is off the stack at once, before the effect has played.
        Assert.True(UIManager.inst.isMainUITop());
        EngineLoop.Frame();
        Assert.True(panelObj.activeSelf);
        Assert.True(panelObj.transform.localScale.x < 1);
        // Ten frames are enough for the shrink to end. The window is then hidden and its scale is
        // put back to 1, so a later open shows it at full size.
        EngineLoop.Run(10);
        Assert.True(closed);
        Assert.False(panelObj.activeSelf);
        Assert.Equal(1f, panelObj.transform.localScale.x);
    }

    [Fact]
    public void BackToHomeClosesEverythingAboveTheMainView()
    {
        startMain();
        PlainView plain = UIManager.inst.openView<PlainView>();
        CoverView cover = UIManager.inst.openView<CoverView>();
        // A static call, so it needs no manager reference. After one frame both views above main
        // are destroyed, and main, which the cover had hidden, is shown again.
        UIManager.backToHomeEverywhere();
        EngineLoop.Frame();
        Assert.True(plain == null);
        Assert.True(cover == null);
        Assert.True(mainObj().activeSelf);
        Assert.True(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void ATipShowsItsTextForItsTime()
    {
        startMain();
        // The tip is given 1 second, and the 40 frames run below are more than that at the 30
        // frames a second the fight tests count with. A tip is not a stacked window, so
        // isMainUITop stays true.
        UIManager.inst.getView<CommonTipView>().newTip("hello", 1f, true);
        GameObject tip = UIManager.inst.getView<CommonTipView>().transform.Find("TipLabel").gameObject;
        Assert.Equal("hello", tip.GetComponent<UILabel>().text);
        Assert.True(tip.activeSelf);
        Assert.True(UIManager.inst.isMainUITop());
        EngineLoop.Run(40);
        Assert.False(tip.activeSelf);
    }

    [Fact]
    public void TheWaitPanelStaysUpUntilItsConditionHolds()
    {
        startMain();
        bool done = false;
        // The condition is a lambda over the local done, so each check reads its current value.
        // Three frames with done false leave the panel up, and one frame after done turns true
        // takes it down.
        UIManager.inst.getView<CommonWaitView>().manualOpenWaitPanel(() => done, "collecting");
        GameObject panel = UIManager.inst.getView<CommonWaitView>().transform.Find("WaitPanel").gameObject;
        Assert.Equal("collecting", panel.transform.Find("Label").GetComponent<UILabel>().text);
        EngineLoop.Run(3);
        Assert.True(panel.activeSelf);
        done = true;
        EngineLoop.Frame();
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void AnInfoTipShowsAtAnItemWhileItIsPressed()
    {
        startMain();
        GameObject item = new GameObject("item");
        item.transform.position = new Vector3(30, 40, 0);
        // Passing true shows the tip at the item: the asserted position is the item's (30, 40, 0)
        // plus (1, 1, 1), giving (31, 41, 1). Passing false for the same item hides it again.
        InfoTipView.showInfoTip(item, true, Vector3.one);
        Transform tip = UIManager.inst.getView<InfoTipView>().transform.Find("TipPanel");
        Assert.True(tip.gameObject.activeSelf);
        Assert.Equal(new Vector3(31, 41, 1), tip.position);
        InfoTipView.showInfoTip(item, false, Vector3.one);
        Assert.False(tip.gameObject.activeSelf);
    }

    [Fact]
    public void AUIEffectSortsJustInFrontOfItsWidgetsPanel()
    {
        startMain();
        GameObject item = new GameObject("item");
        item.AddComponent<UIPanel>().sortingOrder = 10;
        new GameObject("icon").AddComponent<UISprite>().transform.parent = item.transform;
        GameObject effect = new GameObject("effect");
        Renderer renderer = effect.AddComponent<MeshRenderer>();

        // The effect's renderer is ordered against the item's panel at sortingOrder 10: true gives
        // 11, in front, and false gives 9, behind. Each change is checked only after a frame.
        UIManager.inst.processUIEffectOrder(effect, item, true);
        EngineLoop.Frame();
        Assert.Equal(11, renderer.sortingOrder);
        UIManager.inst.processUIEffectOrder(effect, item, false);
        EngineLoop.Frame();
        Assert.Equal(9, renderer.sortingOrder);
    }

    [Fact]
    public void ATouchIsOverUIOnlyOnAShownWidgetWithACollider()
    {
        startMain();
        PlainView view = UIManager.inst.openView<PlainView>();
        GameObject button = view.transform.Find("Button").gameObject;
        button.transform.position = new Vector3(100, 100, 0);
        button.AddComponent<BoxCollider2D>().size = new Vector2(50, 50);

        // The 50 by 50 collider sits at (100, 100), so it spans 75 to 125 on both axes. (120, 80)
        // is inside it, and (130, 100) lies past its right edge. Once CoverView hides the plain
        // view, the same point no longer counts as over UI.
        Assert.True(UIManager.isOverUI(new Vector2(120, 80)));
        Assert.False(UIManager.isOverUI(new Vector2(130, 100)));
        UIManager.inst.openView<CoverView>();
        Assert.False(UIManager.isOverUI(new Vector2(120, 80)));
    }

    [Fact]
    public void TheBossBannerShowsTheJobsNameSpriteAtItsAspect()
    {
        // The boss row is read from the loaded tables, so they are loaded first.
        TableLoader.loadAll();
        startMain();
        GameObject banner = Object.Instantiate(LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.FightUI, TextKey_UI.BossBG));
        UISprite nameSprite = banner.transform.Find("BossName").GetComponent<UISprite>();
        UIAtlas atlas = banner.AddComponent<UIAtlas>();
        // The atlas entry is 200 by 50 with paddingLeft 3. For boss 12, setBoss picks name_ogre
        // and sets the width to 160, which is that 200:50 aspect at the sprite's height of 40. It
        // also sets the tween's target x to -20 and clears the padding.
        atlas.spriteList.Add(new UISpriteData { name = "name_ogre", width = 200, height = 50, paddingLeft = 3 });
        nameSprite.atlas = atlas;
        nameSprite.width = 200;
        nameSprite.height = 40;
        TweenPosition tween = nameSprite.gameObject.AddComponent<TweenPosition>();

        banner.AddComponent<BossBGUI>().setBoss(12);
        Assert.Equal("name_ogre", nameSprite.spriteName);
        Assert.Equal(160, nameSprite.width);
        Assert.Equal(-20f, tween.to.x);
        Assert.Equal(0, atlas.spriteList[0].paddingLeft);
    }
}
