// Stand-in for the Coffee.UIEffects plug-in. Not its maker's code.
using UnityEngine.EventSystems;

namespace Coffee.UIEffects
{
    public enum EffectMode { None, Grayscale, Sepia, Nega, Pixel }

    public abstract class BaseMeshEffect : UIBehaviour { }

    public abstract class BaseMaterialEffect : BaseMeshEffect { }

    // Nothing is drawn here, so the mode is kept as state only.
    public class UIEffect : BaseMaterialEffect
    {
        public EffectMode effectMode { get; set; }
    }
}
