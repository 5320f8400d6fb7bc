/*
 * Checks toggle listeners that show or hide objects and recolour text, and Page visibility. It
 * also checks three helpers from PoolScroll's assembly, reached by reflection: a generic list pool
 * and compare-and-assign setters. A further test makes DESHelper round trips. Private serialized
 * fields are filled by name through UiTestKit.Set before the toggle is flipped.
 */
using System.Collections.Generic;
using Core.Utility;
using Quick.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityKit.Utility;
using Xunit;

public class UiToggleTests
{
    [Fact]
    public void TogglesShowObjectsAndRecolourText()
    {
        TestEnv.Reset();
        var toggle = new GameObject("tab").AddComponent<Toggle>();
        var page = new GameObject("page").AddComponent<ToggleGameObjectActive>();
        var hint = new GameObject("hint").AddComponent<ToggleGameObjectActive>();
        // isReversal inverts the mapping, so the hint is shown when the toggle is off.
        UiTestKit.Set(hint, "isReversal", true);
        var label = new GameObject("label").AddComponent<Text>().gameObject.AddComponent<ToggleTextColorChange>();
        UiTestKit.Set(label, "_toSetTrueColor", Color.yellow);
        UiTestKit.Set(label, "_toSetFalseColor", Color.gray);
        toggle.onValueChanged.AddListener(page.OnToggleChange);
        toggle.onValueChanged.AddListener(hint.OnToggleChange);
        toggle.onValueChanged.AddListener(label.OnToggleChange);

        toggle.isOn = true;
        Assert.True(page.gameObject.activeSelf);
        Assert.False(hint.gameObject.activeSelf);
        Assert.Equal(Color.yellow, label.GetComponent<Text>().color);
        toggle.isOn = false;
        Assert.False(page.gameObject.activeSelf);
        Assert.True(hint.gameObject.activeSelf);
        Assert.Equal(Color.gray, label.GetComponent<Text>().color);
    }

    [Fact]
    public void PageIsOnShowsAndHidesItsObject()
    {
        TestEnv.Reset();
        var page = new GameObject("page").AddComponent<Page>();
        // IsOn maps straight to the GameObject's active state and reads back what was set.
        page.IsOn = false;
        Assert.False(page.gameObject.activeSelf);
        page.IsOn = true;
        Assert.True(page.gameObject.activeSelf);
        Assert.True(page.IsOn);
    }

    [Fact]
    public void ListPoolHandsBackRecycledListsEmptied()
    {
        // The pool type is found by its generic arity name and closed over int. Its static Get and
        // Recycle are then invoked through reflection.
        var pool = typeof(PoolScroll).Assembly.GetType("UGUI.Collections.ListPool`1").MakeGenericType(typeof(int));
        var a = (List<int>)pool.GetMethod("Get").Invoke(null, null);
        a.Add(1);
        pool.GetMethod("Recycle").Invoke(null, new object[] { a });
        var b = (List<int>)pool.GetMethod("Get").Invoke(null, null);
        // Recycle clears the list and keeps it. The next Get hands back that same instance, and a
        // further Get on the now-empty pool creates a new list.
        Assert.Same(a, b);
        Assert.Empty(b);
        Assert.NotSame(b, pool.GetMethod("Get").Invoke(null, null));
    }

    [Fact]
    public void SetPropertyUtilityExtAssignsOnlyChanges()
    {
        var u = typeof(PoolScroll).Assembly.GetType("SetPropertyUtilityExt");
        // Each setter takes (ref current, new value). Invoke writes the ref argument back into the
        // array slot, so c[0] shows whether an assignment happened. Equal colours return false; a
        // change in the alpha alone returns true and copies the value.
        object[] c = { new Color32(1, 2, 3, 4), new Color32(1, 2, 3, 4) };
        Assert.False((bool)u.GetMethod("SetColor").Invoke(null, c));
        c[1] = new Color32(1, 2, 3, 5);
        Assert.True((bool)u.GetMethod("SetColor").Invoke(null, c));
        Assert.Equal(c[1], c[0]);

        object[] v = { Vector2.one, Vector2.one };
        var setStruct = u.GetMethod("SetStruct").MakeGenericMethod(typeof(Vector2));
        Assert.False((bool)setStruct.Invoke(null, v));
        v[1] = Vector2.zero;
        Assert.True((bool)setStruct.Invoke(null, v));
        Assert.Equal(Vector2.zero, v[0]);

        var setClass = u.GetMethod("SetClass").MakeGenericMethod(typeof(string));
        // SetClass treats two nulls as unchanged, and also two equal strings.
        object[] s = { null, null };
        Assert.False((bool)setClass.Invoke(null, s));
        s[1] = "a";
        Assert.True((bool)setClass.Invoke(null, s));
        Assert.False((bool)setClass.Invoke(null, new object[] { "a", "a" }));
        Assert.Equal("a", s[0]);
    }

    [Fact]
    public void DESHelperDecryptsWhatItEncrypts()
    {
        bool slash = false;
        // Forty round trips cover the empty string and non-ASCII text of growing length. At least
        // one ciphertext must contain '/'. Each ciphertext must decrypt both as it is and with
        // every '/' written as _%_.
        for (int i = 0; i < 40; i++)
        {
            string text = i == 0 ? "" : "消息 " + i + " " + new string('x', i);
            string secret = DESHelper.Encrypt(text);
            slash |= secret.Contains("/");
            Assert.NotEqual(text, secret);
            Assert.Equal(text, DESHelper.Decrypt(secret));
            Assert.Equal(text, DESHelper.Decrypt(secret.Replace("/", "_%_")));
        }
        Assert.True(slash);
        // Input that is not Base64 makes Decrypt return null instead of throwing.
        Assert.Null(DESHelper.Decrypt("not base64!"));
    }
}
