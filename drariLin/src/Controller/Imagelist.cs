/*
 * Returns one image by its image id, from full data only when quality is exactly "perfect"
 * (case-sensitive), otherwise from preview data. A request without id gets 404.
 */
using prireTec;
using prireTec.classes.Models.Bilder;
using lanvaFen.Image;
using drariLin.Core;

namespace drariLin.Controller;

public class Imagelist : Base
{
    public void indexAction()
    {
        if (Request.Query.ContainsKey("id"))
        {
            int kBild = Request["id"].asInt();
            IBild cBild = new Bild(kBild);

            var cQuality = "vorschau";
            if (Request.Query.ContainsKey("quality"))
            {
                cQuality = Request["quality"].asString();
            }


            var cBildData = cQuality.Equals("perfect") ? cBild.Bilddaten : cBild.VorschauBilddaten;


            SetContentType(ImageHelper.GetFormatString(cBildData).ToLower());
            Set(cBildData);
            return;
        }

        SetHttpCode(404);
    }
}
