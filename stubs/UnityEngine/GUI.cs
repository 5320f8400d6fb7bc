// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUIContent, GUIStyle, GUISkin): plain state, nothing drawn; controls return the value they were given. Not Unity's code.
namespace UnityEngine
{
    /// <summary>
    /// ScaleMode has no named values here, unlike Unity's, which has StretchToFill, ScaleAndCrop
    /// and ScaleToFit.
    /// </summary>
    public enum ScaleMode { }

    /// <summary>
    /// GUIContent has no members here, while Unity's GUIContent carries text, image and tooltip.
    /// </summary>
    public class GUIContent { }

    public class GUIStyle { }

    public sealed class GUISkin : Object { }

    public class GUI
    {
        public delegate void WindowFunction(int id);
        /// <summary>
        /// ToolbarButtonSize has no named values here, unlike Unity's, which has Fixed and
        /// FitToContents.
        /// </summary>
        public enum ToolbarButtonSize { }

        static GUISkin s_Skin;
        static string focusedName = "";
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        /// <summary>
        /// No control here ever sets changed, so it only holds what the caller writes. In Unity a
        /// control whose value the user alters sets it to true.
        /// </summary>
        public static bool changed { get; set; }
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static GUISkin skin { get { return s_Skin != null ? s_Skin : (s_Skin = new GUISkin { name = "GameSkin" }); } set { s_Skin = value; } }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        /// <summary>
        /// tooltip keeps only what the caller writes. Unity fills it while the pointer is over a
        /// control whose content has a tooltip.
        /// </summary>
        public static string tooltip { get; set; } = "";

        public static void SetNextControlName(string name) { }
        /// <summary>
        /// SetNextControlName ignores its name, so no control is ever named. This method returns
        /// whatever FocusControl last stored, or an empty string before any call. Unity reports the
        /// name of the control that holds keyboard focus.
        /// </summary>
        public static string GetNameOfFocusedControl() { return focusedName; }
        public static void FocusControl(string name) { focusedName = name ?? ""; }
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }
        public static void BringWindowToFront(int windowID) { }
        public static void BringWindowToBack(int windowID) { }
        public static void FocusWindow(int windowID) { }
        public static void UnfocusWindow() { }

        /// <summary>
        /// Label, DrawTexture and Box draw nothing here, while Unity renders them during the
        /// repaint event.
        /// </summary>
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, Texture image) { }
        public static void Label(Rect position, GUIContent content) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Label(Rect position, Texture image, GUIStyle style) { }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, float borderWidth, float borderRadius) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, Vector4 borderWidths, float borderRadius) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, Vector4 borderWidths, Vector4 borderRadiuses) { }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { }
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, Texture image) { }
        public static void Box(Rect position, GUIContent content) { }
        public static void Box(Rect position, string text, GUIStyle style) { }
        public static void Box(Rect position, Texture image, GUIStyle style) { }
        public static void Box(Rect position, GUIContent content, GUIStyle style) { }

        /// <summary>
        /// Every Button and RepeatButton overload returns false, so code guarded by a click never
        /// runs here. In Unity they return true when the user clicks, or for RepeatButton holds,
        /// the button.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, Texture image) { return false; }
        public static bool Button(Rect position, GUIContent content) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return false; }
        public static bool Button(Rect position, GUIContent content, GUIStyle style) { return false; }
        public static bool RepeatButton(Rect position, string text) { return false; }
        public static bool RepeatButton(Rect position, Texture image) { return false; }
        public static bool RepeatButton(Rect position, GUIContent content) { return false; }
        public static bool RepeatButton(Rect position, string text, GUIStyle style) { return false; }
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) { return false; }
        public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) { return false; }

        /// <summary>
        /// The text, password and text-area fields hand back their input unchanged and ignore
        /// maxLength. Unity returns the text as the user edited it.
        /// </summary>
        public static string TextField(Rect position, string text) { return text; }
        public static string TextField(Rect position, string text, int maxLength) { return text; }
        public static string TextField(Rect position, string text, GUIStyle style) { return text; }
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return text; }
        public static string PasswordField(Rect position, string password, char maskChar) { return password; }
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength) { return password; }
        public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) { return password; }
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) { return password; }
        public static string TextArea(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text, int maxLength) { return text; }
        public static string TextArea(Rect position, string text, GUIStyle style) { return text; }
        public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) { return text; }

        /// <summary>
        /// Toggle, Toolbar and SelectionGrid return the value or index they were given. Unity
        /// returns the new state or index after a click.
        /// </summary>
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static bool Toggle(Rect position, bool value, Texture image) { return value; }
        public static bool Toggle(Rect position, bool value, GUIContent content) { return value; }
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return value; }
        public static bool Toggle(Rect position, bool value, Texture image, GUIStyle style) { return value; }
        public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) { return value; }
        public static bool Toggle(Rect position, int id, bool value, GUIContent content, GUIStyle style) { return value; }
        public static int Toolbar(Rect position, int selected, string[] texts) { return selected; }
        public static int Toolbar(Rect position, int selected, Texture[] images) { return selected; }
        public static int Toolbar(Rect position, int selected, GUIContent[] contents) { return selected; }
        public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style) { return selected; }
        public static int Toolbar(Rect position, int selected, Texture[] images, GUIStyle style) { return selected; }
        public static int Toolbar(Rect position, int selected, GUIContent[] contents, GUIStyle style) { return selected; }
        public static int Toolbar(Rect position, int selected, GUIContent[] contents, GUIStyle style, ToolbarButtonSize buttonSize) { return selected; }
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return selected; }
        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount) { return selected; }
        public static int SelectionGrid(Rect position, int selected, GUIContent[] content, int xCount) { return selected; }
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style) { return selected; }
        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount, GUIStyle style) { return selected; }
        public static int SelectionGrid(Rect position, int selected, GUIContent[] contents, int xCount, GUIStyle style) { return selected; }

        /// <summary>
        /// Sliders and scrollbars return the value passed in. Unity returns the value as the user
        /// dragged it.
        /// </summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) { return value; }
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return value; }
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb) { return value; }
        public static float Slider(Rect position, float value, float size, float start, float end, GUIStyle slider, GUIStyle thumb, bool horiz, int id) { return value; }
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) { return value; }
        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue, GUIStyle style) { return value; }
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue) { return value; }
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue, GUIStyle style) { return value; }

        public static void BeginClip(Rect position) { }
        public static void BeginClip(Rect position, Vector2 scrollOffset, Vector2 renderOffset, bool resetOffset) { }
        public static void EndClip() { }
        public static void BeginGroup(Rect position) { }
        public static void BeginGroup(Rect position, string text) { }
        public static void BeginGroup(Rect position, Texture image) { }
        public static void BeginGroup(Rect position, GUIContent content) { }
        public static void BeginGroup(Rect position, GUIStyle style) { }
        public static void BeginGroup(Rect position, string text, GUIStyle style) { }
        public static void BeginGroup(Rect position, Texture image, GUIStyle style) { }
        public static void BeginGroup(Rect position, GUIContent content, GUIStyle style) { }
        public static void EndGroup() { }
        /// <summary>
        /// BeginScrollView returns scrollPosition unchanged, while Unity returns the position as
        /// the user scrolled it.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) { return scrollPosition; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) { return scrollPosition; }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void EndScrollView(bool handleScrollWheel) { }
        public static void ScrollTo(Rect position) { }
        public static bool ScrollTowards(Rect position, float maxDelta) { return false; }

        /// <summary>
        /// Window and ModalWindow never call func, so the window's contents never run here, and
        /// they return clientRect as given. Unity calls func to build the window and returns its
        /// rect, which may have been dragged.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image, GUIStyle style) { return clientRect; }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent title, GUIStyle style) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, Texture image) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, GUIContent content) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, Texture image, GUIStyle style) { return clientRect; }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, GUIContent content, GUIStyle style) { return clientRect; }
    }
}
