/*
 * Tests frame-timed UI animation components by adding them to fresh objects, running a set number
 * of frames, and reading back text, Lua logs, Spine tracks or rect positions. The frame counts fit
 * 30 frames per second of game time: a 0.5 s clip ends on the 15th frame. Tests that use
 * TestEnv.StartLua call functions defined in their Main.lua and read results through TestEnv.Lua.
 */
using System.Collections;
using System.Reflection;
using Core.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class UiAnimationTests
{
    [Fact]
    public void AnimationCallbackFiresWhenClipEndsAndAllowsChaining()
    {
        // The forward callback starts the backward play from inside itself, so the test also
        // covers chaining a second callback on the same Animation.
        var lua = TestEnv.StartLua("log = {}\nfunction Play(anim)\n LuaFramework.Util.PlayForwardCallback(anim, 'open', function()\n  log[#log + 1] = 'open'\n  LuaFramework.Util.PlayBackCallback(anim, 'open', function() log[#log + 1] = 'close' end)\n end)\nend");
        var anim = new GameObject("panel").AddComponent<Animation>();
        anim.AddClip(new AnimationClip { length = 0.5f }, "open");
        System.Func<object> Log = () => TestEnv.Lua(lua, "return table.concat(log, ' ')")[0];

        lua.CallFunction("Play", anim);
        // 14 frames fall short of the 0.5 s clip; the 15th frame ends it.
        Host.RunFrames(14);
        Assert.Equal("", Log());
        Host.RunFrame();
        Assert.Equal("open", Log());
        Host.RunFrames(14);
        Assert.Equal("open", Log());
        // The close has not fired after 15 frames of backward play but has by 16.
        Host.RunFrames(2);
        Assert.Equal("open close", Log());
        // The helper component is expected to be removed once the last callback has fired.
        Assert.Null(anim.GetComponent<AnimationCallback>());
    }

    [Fact]
    public void PlayTextAnimationRevealsTextThenActs()
    {
        TestEnv.Reset();
        int acted = 0;
        Text Line(string s, float speed)
        {
            var go = new GameObject("line");
            // The object stays inactive while moveSpeed and action are set, so the component only
            // begins after SetActive(true).
            go.SetActive(false);
            go.AddComponent<Text>().text = s;
            var play = go.AddComponent<PlayTextAnimation>();
            play.moveSpeed = speed;
            play.action = new UnityEvent();
            play.action.AddListener(() => acted++);
            go.SetActive(true);
            return go.GetComponent<Text>();
        }

        // 2 characters a frame step past the 13th without landing on it
        var hello = Line("Hello, world!", 60);
        // By frame 7 the reveal has passed all 13 characters; by frame 8 the action has fired
        // exactly once.
        Host.RunFrames(8);
        Assert.Equal("Hello, world!", hello.text);
        Assert.Equal(1, acted);

        acted = 0;
        var text = Line("abcdef", 30);
        // At speed 30 the reveal is one character a frame, so three frames show "abc".
        Host.RunFrames(3);
        Assert.Equal("abc", text.text);
        // A mouse press completes the text at once without firing the action; the action fires
        // within the next 5 frames.
        Input.SetMouseButton(0, true);
        Host.RunFrame();
        Assert.Equal("abcdef", text.text);
        Assert.Equal(0, acted);
        Host.RunFrames(5);
        Assert.Equal(1, acted);
        Assert.Equal("abcdef", text.text);
    }

    [Fact]
    public void SpineAnimationDelayPlaysAfterRandomDelayAndRepeats()
    {
        TestEnv.Reset();
        var go = new GameObject("npc");
        go.SetActive(false);
        var delay = go.AddComponent<SpineAnimationDelay>();
        delay.animationName = "idle";
        go.SetActive(true);
        var tracks = (IDictionary)typeof(Spine.AnimationState).GetField("tracks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(go.GetComponent<SkeletonGraphic>().AnimationState);

        // For 148 frames, just under 5 s, no track is set. The first play must come by 450 frames,
        // 15 s, so the random delay has to fall between these.
        Host.RunFrames(5 * 30 - 2);
        Assert.Empty(tracks);
        Host.RunFrames(10 * 30 + 2);
        var first = tracks[0];
        Assert.NotNull(first);
        // 16 s later track 0 holds a different entry, so the animation was started again.
        Host.RunFrames(16 * 30);
        Assert.NotSame(first, tracks[0]);
    }

    [Fact]
    public void LuaPanelAnimationRaisesShowOrInit()
    {
        TestEnv.Reset();
        var p = new GameObject("panel").AddComponent<LuaPanelAnimation>();
        string got = "";
        var show = new UnityEvent();
        var init = new UnityEvent();
        show.AddListener(() => got += "show ");
        init.AddListener(() => got += "init ");
        UiTestKit.Set(p, "showCallback", show);
        UiTestKit.Set(p, "initCallback", init);
        // false raises initCallback and true raises showCallback, each once and in call order.
        p.StartShowPanel(false);
        p.StartShowPanel(true);
        Assert.Equal("init show ", got);
    }

    [Fact]
    public void MoveEmojiSpriteFollowsScrolledContent()
    {
        TestEnv.Reset();
        var view = UiTestKit.Rect("chat", null, 300, 300);
        var scroll = view.gameObject.AddComponent<ScrollRect>();
        scroll.content = UiTestKit.Rect("content", view, 300, 900);
        var follow = view.gameObject.AddComponent<MoveEmojiSprite>();
        follow._spriteRect = UiTestKit.Rect("emoji", view, 300, 900);
        Host.RunFrame();
        scroll.content.anchoredPosition = new Vector2(0, 120);
        // With a ScrollRect, the sprite rect takes the content's new position on the next frame.
        Host.RunFrame();
        Assert.Equal(new Vector2(0, 120), follow._spriteRect.anchoredPosition);

        var loopView = UiTestKit.Rect("loop", null, 300, 300);
        var loop = loopView.gameObject.AddComponent<LoopVerticalScrollRect>();
        loop.content = UiTestKit.Rect("content", loopView, 300, 900);
        var loopFollow = loopView.gameObject.AddComponent<MoveEmojiSprite>();
        loopFollow._spriteRect = UiTestKit.Rect("emoji", loopView, 300, 900);
        Host.RunFrame();
        loop.content.anchoredPosition = new Vector2(0, 40);
        // With LoopVerticalScrollRect, invoking onValueChanged alone moves the sprite, with no
        // frame run.
        loop.onValueChanged.Invoke(Vector2.zero);
        Assert.Equal(new Vector2(0, 40), loopFollow._spriteRect.anchoredPosition);
    }
}
