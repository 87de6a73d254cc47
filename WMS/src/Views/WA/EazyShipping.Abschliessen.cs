/*
 * Closes out the shipments in the list returned by MeinListViewModel.AVKKmypL7B(), one at a time.
 * It stamps each one as sent, stores its packing time and saves it to the database. Where the
 * shipping method requires a tracking ID, it asks the user for one in a modal dialog. On success
 * it shows a message with the order number and empties the list. On any exception it records debug
 * information, shows an error and returns, so the list is left as it was.
 */
using System;
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using System.Windows;
using prireTec.classes.solsaTec;
using lormeDor.Extensions;
using lormeDor;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, System.ComponentModel.INotifyPropertyChanged
    {

        private void Abschließen()
        {
            try
            {
                // One-based running number of the current package, shown to the user as the
                // package's position among all packages in the list.
                int nPaket = 0;
                foreach (var p in MeinListViewModel.AVKKmypL7B())
                {
                    // Measured again for each package, so a package handled after earlier dialogs
                    // gets a longer time.
                    System.TimeSpan timeDiff = DateTime.Now.Subtract(MeinListViewModel.pEQKTAtgmt);
                    lDebugListe.Add(uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(193994));
                    nPaket++;

                    // No shipping method, or tracking ID set to Nein: the shipment is finished at
                    // once. Example: 600 elapsed seconds divided by an FkwKoHTEMY of 3 stores 200,
                    // truncated to an int.
                    if (p.oVersandart == null
                        || ((cylatroVersandart)p.oVersandart).nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.Nein)
                    {
                        ((cylatroVersand) p.oVersand).dVersendet = DateTime.Now;
                        ((cylatroVersand)p.oVersand).nVerpackZeitSek =
                            (int)(timeDiff.TotalSeconds / MeinListViewModel.FkwKoHTEMY);
                        ((cylatroVersand)p.oVersand).saveInDB();
                        continue;
                    }
                    // Any tracking setting other than Nein or Ja leaves the shipment untouched: it
                    // is neither stamped nor saved.
                    if (((cylatroVersandart)p.oVersandart).nTrackingIDEingabePflicht != cylatroVersandart.TrackingIDEingabePflichtTypes.Ja)
                    {
                        continue;
                    }
                    // Tracking ID is required but already set, so no prompt is shown, and the
                    // shipment is also not stamped as sent here.
                    if (!string.IsNullOrEmpty(((cylatroVersand)p.oVersand).cIdentCode))
                    {
                        continue;
                    }
                    // Asks again until a tracking ID is accepted or the dialog is aborted.
                    while (true)
                    {
                        string msg;
                        // The prompt text mentions the weight only when cGewicht holds non-blank
                        // text.
                        if (string.IsNullOrWhiteSpace((string)p.cGewicht))
                            msg = string.Format(GlobalWMS.Instance.getFehlertext(202000066), p.cVersandart);
                        else
                            msg = string.Format(GlobalWMS.Instance.getFehlertext(202000067), p.cVersandart, p.cGewicht);
                        var msgControl = new cylatroMessageControl();
                        lDebugListe.Add(uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194108));
                        msgControl.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text,
                                               GlobalWMS.Instance.getFehlertext(203000114)
                                               + uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194164) + nPaket
                                               + uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194172) + MeinListViewModel.AVKKmypL7B().Count
                                               + uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194178),
                                               GlobalWMS.Instance.getFehlertext(203000115),
                                               null, null, GlobalWMS.Instance.getFehlertext(203000114), msg, "", false, true,
                                               (prireTec.cylatroObject)((cylatroVersand)p.oVersand).Lieferadresse);
                        // Abort skips this package without saving it, and the loop moves on to the
                        // next package.
                        if (new MessageControlModal(MeinListViewModel.bm).ShowDialog(msgControl, false, 300) == ModalDialogResult.Abort)
                        {
                            break;
                        }
                        string trackingId = "";
                        // CheckAndEditTrackingId decides whether the input is valid and returns
                        // the ID to store through the ref argument. Only then are the sent time,
                        // packing time and tracking ID saved together.
                        if (((cylatroVersandart) p.oVersandart).CheckAndEditTrackingId(msgControl.Eingabe, ref trackingId))
                        {
                            ((cylatroVersand) p.oVersand).dVersendet = DateTime.Now;
                            ((cylatroVersand)p.oVersand).nVerpackZeitSek =
                                (int)(timeDiff.TotalSeconds / MeinListViewModel.FkwKoHTEMY);
                            ((cylatroVersand) p.oVersand).cIdentCode = trackingId;
                            ((cylatroVersand)p.oVersand).saveInDB();
                            break;
                        }
                        // Rejected input shows an error, and the loop shows the prompt again.
                        MeinListViewModel.ShowMessage(GlobalWMS.Instance.getFehlertext(203000554), MessageType.Error, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionDebugOutput.AddDebugInformation(ex, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194184), kBestellung);
                ExceptionDebugOutput.AddDebugInformation(ex, uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194210), lDebugListe);
                // Kept in its own try block so that a failure while logging the receipts still
                // lets the main error below be shown.
                try
                {
                    foreach (cylatroWarenlagereingang oWarenlagereingang in lWarenlagereingangList2)
                    {
                        ExceptionDebugOutput.AddDebugInformation(ex,
                            string.Format(uMWNCA6QZCrWViBp2Y.nqREoNCRdbTIFpJUlA.CXNpaPmr19(194234), oWarenlagereingang.kWarenLagerEingang),
                            oWarenlagereingang.kWarenLagerEingang);
                    }
                }
                catch (Exception ex2)
                {
                    cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000213), GlobalWMS.Instance.getFehlertext(203000682), ex2);
                }
                cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000213), GlobalWMS.Instance.getFehlertext(203000214), ex);
                // Returning here skips the success message and the clearing of the list.
                return;
            }

            MeinListViewModel.EnvK7cRIp7(string.Format(GlobalWMS.Instance.getFehlertext(203000056),
                                                      oBestellung.cBestellNr), "", true, MessageType.Success);
            // Clearing the list only after the loop ends means a later call starts empty, even for
            // packages that were skipped or aborted.
            MeinListViewModel.AVKKmypL7B().Clear();
        }

        /// <summary>
        /// Shows the given shipping notes in a modal message dialog and does not return the
        /// dialog's result.
        /// </summary>
        private void VersendeHinweisDrucken(string cVersandhinweise)
        {
            var msg = new cylatroMessageControl();
            msg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(203000201),
                            cVersandhinweise);
            new MessageControlModal(MeinListViewModel.bm).ShowDialog(msg, false, 500);
        }


    }
}
