/*
 * Holds the preview image bytes, bVorschauBild, taken from a cylatroBild at construction.
 */
using prireTec.classes.solsaTec;
using drariLin.Core.Model;

namespace drariLin.Model
{
    public class previewImageModel : BaseModel
    {
        public previewImageModel(cylatroBild bild)
        {
            this.ByteArray = bild.bVorschauBild;
        }

        public byte[] ByteArray { get; set; }
    }
}
