/*
 * Shows a TAN entry dialog whose layout depends on the challenge type of the bound data source.
 * The text box is bound to the TAN property, and photo and app TAN challenges display their
 * challenge image. The header shows the display text when one is given. The footer holds just OK
 * and Cancel, and Run opens this form only for ChallengeResponse, PhotoTan and AppTan challenges.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using lanvaFen.Image;
using Galvira.Scraper;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;

internal partial class ChallengeResponseForm : BaseForm, IForm<ChallengeResponseForm, ChallengeResponseDataSource>
{
    public ChallengeResponseForm()
    {
        InitializeComponent();
        InitializeFooterButtons();

        Footer.AssignToForm(this);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ChallengeResponseDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    protected override void InitializeBinding()
    {
        this.GetBinder().Bind(ds => ds.TAN, tbTan);

        switch (DataSource.ScraperResult.ChallengeType)
        {
            case ScraperResultChallengeType.None:
            case ScraperResultChallengeType.ChallengeResponse:
            {
                gbPhotoTan.Visible = false;

                break;
            }
            case ScraperResultChallengeType.PhotoTan:
            case ScraperResultChallengeType.AppTan:
            {
                // The image built from the challenge data is disposed when the form closes. It is
                // first detached from the picture box so the control no longer refers to a
                // disposed image.
                var challengeImage = ImageHelper.CreateFromImageData(DataSource.ScraperResult.ChallengeData);
                pbPhotoTan.Image = challengeImage;
                FormClosed += (_, _) =>
                {
                    pbPhotoTan.Image = null;
                    challengeImage?.Dispose();
                };
                pbPhotoTan.SizeMode = PictureBoxSizeMode.AutoSize;
                gbPhotoTan.Visible = true;

                break;
            }
            case ScraperResultChallengeType.Decoupled:
            {
                // A decoupled confirmation has nothing to type, so the whole input panel is
                // hidden.
                tlpMain.Visible = false;

                break;
            }
            default:
                throw new ArgumentOutOfRangeException("Unbekannter ScraperResultChallengeType");
        }

        // A blank or whitespace display text keeps the header text set by the designer resources.
        if (!string.IsNullOrWhiteSpace(DataSource.ScraperResult.DisplayText))
        {
            Header.Text = DataSource.ScraperResult.DisplayText;
        }
    }

    private void InitializeFooterButtons()
    {
        Footer.Buttons.Clear();

        Footer.Buttons.Add(new cylatroFooterItem()
        {
            Type = cylatroFooterType.Ok
        });

        Footer.Buttons.Add(new cylatroFooterItem()
        {
            Type = cylatroFooterType.Cancel
        });
    }
}
