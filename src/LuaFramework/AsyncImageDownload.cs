/*
 * Shows a remote image on a GameObject's Image, BaseImage or SpriteRenderer, caching each download
 * as a PNG file named by Util.md5 of its url in the ImageCache folder under Util.DataPath.
 * LoadImageAsync attaches the component if needed and calls SetAsyncImage, which clears the
 * current sprite, stops any earlier load and starts DownloadImage or LoadLocalImage depending on
 * whether the cache file exists. Both coroutines end in SetIconImage, which builds a sprite, frees
 * the previous one and assigns the new one. LoadLocalImage downloads again when the cached file
 * cannot be read.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityKit.UI.Image;

namespace LuaFramework
{
    public class AsyncImageDownload : MonoBehaviour
    {
        private Sprite loadedSprite;

        public static void LoadImageAsync(string url,GameObject item, bool setNative = true)
        {
            // Returning before SetAsyncImage keeps the current image for an empty url, whereas
            // SetAsyncImage clears it first.
            if (string.IsNullOrEmpty(url))
                return;
            AsyncImageDownload async = item.GetComponent<AsyncImageDownload>();
            if (async == null)
                async = item.AddComponent<AsyncImageDownload>();
            async.SetAsyncImage(url, setNative);
        }



        public void SetAsyncImage(string url, bool setNative)
        {
            Image img = gameObject.GetComponent<Image>();
            UnityKit.UI.Image.BaseImage cimg = gameObject.GetComponent<UnityKit.UI.Image.BaseImage>();
            SpriteRenderer spr = gameObject.GetComponent<SpriteRenderer>();
            // Only the first component found, checked as Image, BaseImage, then SpriteRenderer, is
            // cleared, in the same order SetIconImage assigns.
            if (img != null)
            {
                img.sprite = null;
            }
            else if (cimg != null)
            {
                cimg.sprite = null;
            } 
            else if (spr != null)
            {
                spr.sprite = null;
            }
            
            // Reached only through direct calls, since LoadImageAsync already filters empty urls.
            if (url == string.Empty || url.Length <= 0)
            {
                return;
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // A load still running for an earlier url must not finish after this one.
            StopAllCoroutines();
            //cache
            if (!File.Exists(path + Util.md5(url)))
            {
                // StartCoroutine cannot run on an inactive object, so nothing loads and the
                // cleared sprite stays until the next call.
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(DownloadImage(url, setNative));
                }    
            }
            else
            {
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(LoadLocalImage(url, setNative));
                }    
            }
        }

        public void SetIconImage(Texture2D texture, bool setNative)
        {
            // The sprite covers the whole texture with a centred pivot.
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            Image img = gameObject.GetComponent<Image>();
            UnityKit.UI.Image.BaseImage cimg = gameObject.GetComponent<UnityKit.UI.Image.BaseImage>();
            SpriteRenderer spr = gameObject.GetComponent<SpriteRenderer>();
            // The image shown before is freed, so reloading an item keeps one sprite and texture.
            if (loadedSprite != null)
            {
                // The texture is destroyed along with the sprite, since each load makes its own
                // texture.
                Destroy(loadedSprite.texture);
                Destroy(loadedSprite);
            }
            loadedSprite = sprite;
            if (img != null)
            {
                img.sprite = sprite;
                // Only Image resizes to the native size; BaseImage and SpriteRenderer ignore
                // setNative.
                if (setNative)
                    img.SetNativeSize();
            }
            else if (cimg != null)
            {
                cimg.sprite = sprite;
            } 
            else if (spr != null)
            {
                spr.sprite = sprite;
            }
        }

        private IEnumerator DownloadImage(string url, bool setNative)
        {
            string file = path + Util.md5(url);
            Debug.Log("downloading new image:" + file);
            WWW www = new WWW(url);
            yield return www;
            // A failed request writes no file and leaves the sprite cleared.
            if (www != null && string.IsNullOrEmpty(www.error))
            {
                Texture2D tex = www.texture;

                // The texture is re-encoded, so the cache holds a PNG whatever format the server
                // sent.
                byte[] pngData = tex.EncodeToPNG();
                File.WriteAllBytes(file, pngData);
                SetIconImage(tex, setNative);
            }
            www.Dispose();
        }

        private IEnumerator LoadLocalImage(string url, bool setNative)
        {
            string filePath = "File:///" + path + Util.md5(url);
            Debug.Log("getting local image:" + filePath);
            WWW www = new WWW(filePath);
            yield return www;
            // A cache file that can't be read is fetched again.
            if (!string.IsNullOrEmpty(www.error))
            {
                www.Dispose();
                // Started on this same object, so a later SetAsyncImage still stops it through
                // StopAllCoroutines.
                StartCoroutine(DownloadImage(url, setNative));
                yield break;
            }
            Texture2D tex = www.texture;
            SetIconImage(tex, setNative);
            www.Dispose();
        }

        public string path
        {
            // Recomputed on each access from Util.DataPath.
            get { return Util.DataPath + "ImageCache/"; }
        }
    }
}
