/*
 * Serves article images as raw bytes and lists preview images as models. indexAction picks an
 * article's first image, preferring shop-platform images and falling back to any of its images.
 * Query flags then choose preview data, full data or a 40x40-bounded thumbnail, and missing data
 * ends in 404. The list actions return preview models for a storage place, for a JSON list of
 * article ids, or the WMS pictures of one article. The two static converters are not called by the
 * actions here.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using drariLin.Core;
using prireTec.classes.Models.Ebay.Repositories;
using lanvaFen.Image;
using drariLin.Annotations;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using drariLin.Model;
using System.Runtime.InteropServices;

namespace drariLin.Controller;

public class Image : Base
{
    /// <summary>
    /// GetThumbnailImage requires this callback argument, and keeping it in a static field reuses
    /// one delegate instance.
    /// </summary>
    private static System.Drawing.Image.GetThumbnailImageAbort GetThumbnailImageAbortCallback = () => true;

    public void indexAction()
    {
        if (!Request.Query.ContainsKey("id"))
        {
            SetHttpCode(404);
            return;
        }

        int kArtikel = Request["id"].asInt();

        // An id of 0 returns without setting a status code or content.
        if (kArtikel == 0)
        {
            return;
        }

        bool bIsPhysical = false;
        if (Request.Query.ContainsKey("full"))
        {
            bIsPhysical = Request["full"].asBool();
        }

        bool bIsSmall = false;
        if (Request.Query.ContainsKey("small"))
        {
            bIsSmall = Request["small"].asBool();
        }

        var artikelbilder = ArtikelbildDeltaList.GetByArtikelPlattformShop(kArtikel,
            cylatroPlattform.PlattformTyp.SHOP, 0);
        if (!artikelbilder.Any())
        {
            artikelbilder = ArtikelbildDeltaList.GetByArtikel(kArtikel);

            if (!artikelbilder.Any())
            {
                SetHttpCode(404);
                return;
            }
        }

        var firstBild = artikelbilder.FirstOrDefault();


        if (firstBild == null)
        {
            SetHttpCode(404);
            return;
        }

        IBild bild = firstBild.Bild;
        // "full" wins when both flags are true and neither flag means preview. If the chosen data
        // is null, control reaches the 404 at the end.
        if (!bIsPhysical && !bIsSmall)
        {
            if (bild.VorschauBilddaten != null)
            {
                SetContentType(ImageHelper.GetFormatString(bild.VorschauBilddaten).ToLower());
                Set(bild.VorschauBilddaten);
                return;
            }
        }
        else if (bIsPhysical)
        {
            if (bild.Bilddaten != null)
            {
                SetContentType(ImageHelper.GetFormatString(bild.Bilddaten).ToLower());
                Set(bild.Bilddaten);
                return;
            }
        }
        else
        {
            // The thumbnail is scaled from the stored Breite and Hoehe to fit a 40x40 box. Its
            // content type follows the format of the original data, and a failed decode returns
            // with no status set.
            if (bild.Bilddaten != null)
            {
                using System.Drawing.Image Pic = ImageHelper.CreateFromImageData(bild.Bilddaten);

                if (Pic == null)
                {
                    return;
                }

                var scaleSize = EbayBilderRepository.ScaleSize(new Size(40, 40), new Size(bild.Breite, bild.Hoehe));
                using var thumbPic = Pic.GetThumbnailImage(scaleSize.Width, scaleSize.Height,
                    GetThumbnailImageAbortCallback, new IntPtr());

                SetContentType(ImageHelper.GetFormatString(bild.Bilddaten).ToLower());
                var pic = ImageHelper.GetImageData(thumbPic);
                Set(pic);
                return;
            }
        }

        SetHttpCode(404);
    }

    public void bilderaufplatzAction() {
        if (Request.Query.ContainsKey("kWarenLagerPlatz") || Request.Query.ContainsKey("cLagerPlatzName"))
        {
            // A kWarenLagerPlatz that parses as an integer is used directly. Otherwise, as when
            // only cLagerPlatzName is sent, the place is looked up by name in the current
            // warehouse.
            if (!int.TryParse(Request["kWarenLagerPlatz"].asString(), out int id))
            {
                cylatroWarenlagerplatz wp = new cylatroWarenlagerplatz();
                wp.fuelleWarenlagerplatzFuerInfo(Global.WarenLager, Request["cLagerPlatzName"].asString());
                id = wp.kWarenLagerPlatz;
            }

            cylatroBildList images = new cylatroBildList();
            images.fillWithVorschauBild(id);

            var cVorschauBilder = images.Select(bild => new ArtikelBilderModel(bild));

            Set(cVorschauBilder);
        }
    }

    public void vorschaubilderAction() {

        if (Request.Query.ContainsKey("lArtikelVorschaubild")) {
            string cVorschauBilds = Request["lArtikelVorschaubild"].asString();
            var lVorschauBilder = JsonConvert.DeserializeObject<List<string>>(cVorschauBilds);

            var ikArtikels = lVorschauBilder.Select(
                kArtikel => {
                    // int.TryParse sets the out value to 0 on failure, so non-numeric entries
                    // become article id 0 rather than being dropped.
                    int.TryParse(kArtikel, out int nkArtikel);
                    return nkArtikel;
                }
            );

            var images = new cylatroBildList();
            images.fillWithVorschauBildForList(ikArtikels.ToList());

            var cVorschauBilder = images.Select(bild => new ArtikelBilderModel(bild));

            Set(cVorschauBilder);
        }
    }

    public void artikelbilderAction()
    {
        if (Request.Query.ContainsKey("kArtikel"))
        {
            int kArtikel = Request["kArtikel"].asInt();

            var images = new cylatroBildList();
            images.fillWithWMSPicsForArtikel(kArtikel);

            var cVorschauBilder = images.Select(bild => new ArtikelBilderModel(bild));

            Set(cVorschauBilder);
        }
    }

    public static byte[] ImageToByte(System.Drawing.Image img)
    {
        // ImageConverter produces the image's encoded bytes.
        ImageConverter converter = new ImageConverter();
        return (byte[])converter.ConvertTo(img, typeof(byte[]));
    }

    public static byte[] BitmapToByteArray(Bitmap bitmap)
    {
        // The copy holds only the raw pixel rows, with no file header. Its size is Stride times
        // Height, so any row padding is included. The bits stay locked until after Marshal.Copy.
        var bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
            System.Drawing.Imaging.ImageLockMode.ReadOnly,
            bitmap.PixelFormat);

        var size = bmpData.Stride * bitmap.Height;
        var data = new byte[size];

        var ptr = bmpData.Scan0;

        Marshal.Copy(ptr, data, 0, size);

        bitmap.UnlockBits(bmpData);

        return data;
    }
}
