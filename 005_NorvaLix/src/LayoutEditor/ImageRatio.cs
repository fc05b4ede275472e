/*
 * Holds an image's width-to-height proportion; the constructor defaults to 3:4, with float copies
 * and fRatio 0.75 computed from them.
 */
namespace NorvaLix.src.LayoutEditor
{
    public class ImageRatio
    {
        public int w;
        public int h;
        public float fWidth;
        public float fHeight;
        public float fRatio;
        public bool found;
        public ImageRatio()
        {
            w = 3;
            h = 4;
            fWidth = 3f;
            fHeight = 4f;
            fRatio = fWidth / fHeight;
        }
    }
}
