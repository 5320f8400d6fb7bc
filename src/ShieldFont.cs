/*
 * Masks listed words in text with asterisks. Init asks the resource manager once for a text asset,
 * OnLoaded splits it on commas, and LoadDictionary groups the words by their first character.
 * CheckWords then scans the input left to right and, at each position, replaces the first listed
 * word that matches there. Until loading finishes the dictionary is empty and CheckWords returns
 * its input unchanged.
 */
using System.Collections.Generic;
using System.Text;
using LuaFramework;
using UnityEngine;

public class ShieldFont {
    private static ShieldFont _instance = null;
    public static ShieldFont Instance {
        get {
            if (_instance == null) {
                _instance = new ShieldFont();
            }
            return _instance;
        }
    }

    private bool isInit = false;
    /// <summary>
    /// Lists keep file order, so among words sharing a first character the earlier one wins: with
    /// "ab,abc", "abcd" becomes "**cd".
    /// </summary>
    private Dictionary<char, List<string>> dicShield = new Dictionary<char, List<string>>();

    public void Init() {
        if (!isInit) {
            isInit = true;
            ResourceManager manager = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
            manager.LoadObjectT<TextAsset>("Shield", "shield", OnLoaded);
        }
    }

    private void OnLoaded(Object[] objs) {
        // Only the first loaded object is read.
        Object o = objs[0];
        if (o != null) {

            string contentText = o.ToString();
            // Split does not trim, so spaces around commas become part of the words; empty entries
            // are skipped when loading.
            LoadDictionary(contentText.Split(','));

            Debug.Log($"----------{CheckWords("草婊子123")}");
            Debug.Log($"----------{CheckWords("婊子123")}");
            Debug.Log($"----------{CheckWords("专业代考123")}");
            Debug.Log($"----------{CheckWords("西安各国签证代办123")}");
        }
    }

    private void LoadDictionary(IEnumerable<string> listText) {
        foreach (var text in listText) {
            if (!string.IsNullOrEmpty(text)) {
                char firstCh = text[0];
                if (dicShield.ContainsKey(firstCh)) {
                    dicShield[firstCh].Add(text);
                }
                else {
                    dicShield.Add(firstCh, new List<string> { text });
                }
            }
        }
    }

    public string CheckWords(string text) {
        bool changeFlag = false;
        // Null or empty text, or a list not yet loaded, comes back as is.
        if (string.IsNullOrEmpty(text) || dicShield.Count == 0) {
            return text;
        }

        int length = text.Length;
        System.Text.StringBuilder sb = new StringBuilder(length);
        bool isFindKey = true;
        for (int i = 0; i < length; i++) {
            if (dicShield.ContainsKey(text[i])) {
            
                foreach (var findStr in dicShield[text[i]]) {
                    isFindKey = true;
                    int j = i;
                    // Compares character by character; running past the end of the text counts as
                    // no match.
                    for (int k = 0; k < findStr.Length; k++) {
                        if (j < length) {
                            if (findStr[k] != text[j++]) {
                                isFindKey = false;
                                break;
                            }
                        }
                        else {
                            isFindKey = false;
                            break;
                        }
                    }

                    if (isFindKey) {
                        changeFlag = true;
                        // Moves i to the last matched character so the loop's increment lands just
                        // after the word: in "xabcy" with "abc" at 1, i becomes 3 and the scan
                        // resumes at 'y'.
                        i += findStr.Length - 1;                        
                        sb.Append('*', findStr.Length);
                        break;
                    }
                }

                // After every candidate fails, isFindKey is false from the last attempt, so the
                // character is kept.
                if (!isFindKey) {
                    sb.Append(text[i]);
                }

            }
            else {
                sb.Append(text[i]);
            }
        }

        // When nothing matched, the original string instance is returned.
        if (changeFlag) {
            text = sb.ToString();
        }
            

        return text;
    }
}
