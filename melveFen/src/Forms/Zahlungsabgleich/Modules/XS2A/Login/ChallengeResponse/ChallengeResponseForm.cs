/*
 * Shows a bank login challenge and binds the typed TAN to the data source. When binding starts,
 * the challenge type in the scraper result chooses the layout. Text message and app protocol hide
 * the image group. Flicker and photoTAN show the challenge image at its own size and release it
 * when the form closes. NoTan hides the input table. Display text from the bank, when it is not
 * blank, replaces the header text.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using privaNix.Dialog;
using privaNix.Extensions;
using privaNix.WPF;
using lanvaFen.Image;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.ChallengeResponse
{
    internal partial class ChallengeResponseForm : BaseForm, IForm<ChallengeResponseForm, ChallengeResponseDataSource>
    {
        
        public ChallengeResponseForm()
        {
            InitializeComponent();

            cylatroDialogFooter1.AssignToForm(this);
        }

        #region BINDER

        protected override void InitializeBinding()
        {
            var binder = this.GetBinder();
            binder.Bind(ds => ds.TAN, tbPasswort);

            // An unknown challenge type throws during binding, so a new enum value fails here
            // until it is given a case.
            switch (DataSource.ScraperResult.ChallengeType)
            {
                case ScraperResultChallengeType.TextMessage:
                case ScraperResultChallengeType.AppProtocol:
                    grbAuthImage.Visible = false;
                    break;
                case ScraperResultChallengeType.Flicker:
                case ScraperResultChallengeType.PhotoTAN:
                    var challengeImage = DataSource.ScraperResult.ChallengeData.CreateFromImageData();
                    picAuthImage.Image = challengeImage;
                    // The picture box is cleared before the image is disposed, so it never holds a
                    // disposed image. The null check allows for no image being created from the
                    // challenge data.
                    FormClosed += (sender, e) =>
                    {
                        picAuthImage.Image = null;
                        challengeImage?.Dispose();
                    };
                    picAuthImage.SizeMode = PictureBoxSizeMode.AutoSize;
                    grbAuthImage.Visible = true;
                    break;
                case ScraperResultChallengeType.NoTan:
                    // NoTan leaves nothing to type, so the whole input table is hidden.
                    tableLayoutPanel1.Visible = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            if (!string.IsNullOrWhiteSpace(DataSource.ScraperResult.DisplayText))
            {
                cylatroDialogHeader1.Text = DataSource.ScraperResult.DisplayText;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ChallengeResponseDataSource DataSource
        {
            get => this.GetDataSource();
            set => this.SetDataSource(value);
        }
        #endregion BINDER

    }
}
