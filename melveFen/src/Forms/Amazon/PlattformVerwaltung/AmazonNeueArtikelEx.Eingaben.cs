/*
 * Validates, reads and fills the input controls of the new-item form for an Amazon listing.
 * InitializeValues runs its body only on the form's first call: it fills the controls from the
 * article oArtikel, or, when oAmazonItem is set, clears them all and reloads them through
 * LoadStoredListing from EpiLdLCBuQ7 and the item's XML. ValidateInput copies the header values
 * onto _amazonProduct, runs its ValidateControl pass, and then checks the resulting flags one by
 * one. The Get helpers turn control text or combo-box values into numbers, returning -1 when
 * parsing fails.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using privaNix;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Amazon.AmazonXmlFeeds;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
	public partial class AmazonNeueArtikelEx : talteNor.cylatroForm.cylatroForm
	{
		/// <summary>
		/// Returns true only when every check passes. The first failing check stops the method: it
		/// shows its message and, for most checks, switches to the tab holding the field and
		/// scrolls to it. Merchant id, operation, PurgeAndReplace and category name are assigned to
		/// _amazonProduct before ValidateControl is called, and all the flags are read only after
		/// that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ValidateInput()
		{
			_amazonProduct.MerchantIdentifier = oAmazonUser.cId1;
			_amazonProduct.Operation = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6393848);
			_amazonProduct.PurgeAndReplace = false;
			_amazonProduct.KategorieName = cKategorie;
			_amazonProduct.ValidateControl(JEgLaV6AYl0);
			// The checks run in a fixed order: SKU, product id, price, stock, condition, rebate,
			// title, browse node, then the dimension, weight and MSRP inputs. So the user sees
			// only the first problem, and the focus moves to that field.
			if (!_amazonProduct.SKUValid)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6393864), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(qSqLLmD8UKx);
				return false;
			}
			if (!_amazonProduct.ProductIDComplete)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6393922), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(JasLLE2aTiA);
				return false;
			}
			if (!_amazonProduct.PreisValid)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394094), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(DOPLLk1aKq7);
				return false;
			}
			if (!_amazonProduct.LagerbestandValid)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394156), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(HfNLLP50j7l);
				return false;
			}
			if (!_amazonProduct.ConditionComplete)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394232), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(eLhLLw9EFLb);
				return false;
			}
			// Rebate errors are raised only when RebateComplete is false and RebateStartValid is
			// true. An incomplete rebate whose start is not valid produces no message here and
			// falls through to the title check.
			if (!_amazonProduct.RebateComplete)
			{
				if (_amazonProduct.RebateStartValid && !_amazonProduct.RebateMessageValid)
				{
					cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394406), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
					HPPLdDJnOmd.ScrollControlIntoView(siDLJxlZrlH);
					return false;
				}
				if (_amazonProduct.RebateStartValid && !_amazonProduct.RebateNameValid)
				{
					cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394600), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
					HPPLdDJnOmd.ScrollControlIntoView(siDLJxlZrlH);
					return false;
				}
				if (_amazonProduct.RebateStartValid && !_amazonProduct.RebateEndValid)
				{
					cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394788), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
					HPPLdDJnOmd.ScrollControlIntoView(siDLJxlZrlH);
					return false;
				}
			}
			if (!_amazonProduct.TitleValid)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6394966), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = HPPLdDJnOmd;
				HPPLdDJnOmd.ScrollControlIntoView(pnaLJbgOHni);
				return false;
			}
			if (!_amazonProduct.RecommendedBrowseNode1Valid)
			{
				cylatroMessageBox.Show(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6395030), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				tcAmazonNeueArtikelEx.SelectedTab = u6fLdxF1Gee;
				HPPLdDJnOmd.ScrollControlIntoView(iNpLazWkVFi);
				return false;
			}
			// These last four checks show _amazonProduct.ErrorMessage instead of a fixed text, and
			// they change neither the selected tab nor the scroll position.
			if (_amazonProduct.ItemDimensionMissingInput)
			{
				cylatroMessageBox.Show(_amazonProduct.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			if (_amazonProduct.PackageDimensionMissingInput)
			{
				cylatroMessageBox.Show(_amazonProduct.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			if (_amazonProduct.PackageShippingWeightMissingInput)
			{
				cylatroMessageBox.Show(_amazonProduct.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			if (_amazonProduct.MSRPMissingInput)
			{
				cylatroMessageBox.Show(_amazonProduct.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the Value string of the selected cylatroComboBoxItem in qjJLLgHcJEQ and parses it
		/// as a short, for example "11" gives 11. Any value that does not parse gives -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private short GetSelectedCondition()
		{
			talteNor.cylatroComboBoxItem item = (talteNor.cylatroComboBoxItem)((ComboBox)qjJLLgHcJEQ).SelectedItem;
			string value = item.Value;
			short result = 0;
			if (short.TryParse(value, out result))
			{
				return result;
			}
			return -1;
		}

		/// <summary>
		/// Works the same way as GetSelectedCondition, but on the BBmLLGdc576 combo box. A value
		/// such as "abc" yields -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private short GetSelectedProductIdType()
		{
			talteNor.cylatroComboBoxItem item = (talteNor.cylatroComboBoxItem)((ComboBox)BBmLLGdc576).SelectedItem;
			string value = item.Value;
			short result = 0;
			if (short.TryParse(value, out result))
			{
				return result;
			}
			return -1;
		}

		/// <summary>
		/// Parses the price text through cylatroLocalizer.TryParseDouble. When parsing fails it
		/// returns -1.0, so callers can tell an unparsable entry apart from 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetPrice()
		{
			double result = 0.0;
			if (prireTec.cylatroLocalizer.TryParseDouble(DOPLLk1aKq7.Text, ref result))
			{
				return result;
			}
			return -1.0;
		}

		/// <summary>
		/// Parses the quantity text with cylatroLocalizer.TryParseInt32 and returns -1 when the
		/// text does not parse, for example when it is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetQuantity()
		{
			int result = 0;
			if (prireTec.cylatroLocalizer.TryParseInt32(HfNLLP50j7l.Text, ref result))
			{
				return result;
			}
			return -1;
		}

		/// <summary>
		/// Both branches require N3DLdnKtBIO to be false, and the flag is set to true at the end.
		/// Later calls therefore change nothing. If both oArtikel and oAmazonItem are set, the
		/// second branch clears what the first one wrote.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeValues()
		{
			if (!N3DLdnKtBIO && oArtikel != null)
			{
				qSqLLmD8UKx.Text = oArtikel.cArtNr;
				// The product id type is picked from the first non-blank code, checked as barcode,
				// then UPC, then ISBN. If all three are blank, the type selection is cleared and
				// the id text is left unchanged.
				if (!string.IsNullOrWhiteSpace(oArtikel.cBarcode))
				{
					BBmLLGdc576.SelectByValue(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6395188));
					XLyLLVrqYd0.Text = oArtikel.cBarcode;
				}
				else if (!string.IsNullOrWhiteSpace(oArtikel.cUPC))
				{
					BBmLLGdc576.SelectByValue(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6395194));
					XLyLLVrqYd0.Text = oArtikel.cUPC;
				}
				else if (!string.IsNullOrWhiteSpace(oArtikel.cISBN))
				{
					BBmLLGdc576.SelectByValue(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6395200));
					XLyLLVrqYd0.Text = oArtikel.cISBN;
				}
				else
				{
					((ListControl)BBmLLGdc576).SelectedIndex = -1;
				}
				// The price prefers fAmazonVK and falls back to fVKBrutto. For example, fAmazonVK
				// 0 with fVKBrutto 19.99 writes "19.99". If neither is positive, the price box
				// keeps its current text. ToString uses the current culture's decimal separator.
				if (oArtikel.fAmazonVK > 0.0)
				{
					DOPLLk1aKq7.Text = oArtikel.fAmazonVK.ToString();
				}
				else if (oArtikel.fVKBrutto > 0.0)
				{
					DOPLLk1aKq7.Text = oArtikel.fVKBrutto.ToString();
				}
				pnaLJbgOHni.Text = oArtikel.cName;
				dKuLJYHO8Qg.Text = oArtikel.cHersteller;
				yHALJOE8V0j.Text = "";
				NbpLJnHRoNT.Text = oArtikel.cBeschreibung;
			}
			// TFdLdKM4qP1 stays true from here until LoadStoredListing has returned, so it covers
			// the whole reset and reload.
			if (oAmazonItem != null && !N3DLdnKtBIO)
			{
				TFdLdKM4qP1 = true;
				qSqLLmD8UKx.Text = "";
				((ListControl)BBmLLGdc576).SelectedIndex = -1;
				XLyLLVrqYd0.Text = "";
				DOPLLk1aKq7.Text = "";
				HfNLLP50j7l.Text = "";
				g9xLLoOwP3y.Text = "";
				// Date pickers cannot be empty, so they are reset to the current time instead of
				// being cleared.
				eAnLL9spiIO.Value = DateTime.Now;
				E6aLLUXCINo.Value = DateTime.Now;
				EJJLLqd0XAx.Value = DateTime.Now;
				((ListControl)qjJLLgHcJEQ).SelectedIndex = -1;
				SobLLhKLdjK.Text = "";
				DVJLJZ61ne6.Value = DateTime.Now;
				GSnLJIY0JCt.Value = DateTime.Now;
				jt2LJ5RjCHX.Text = "";
				MboLJiEyGJo.Text = "";
				fcoLJ2FZqJS.Text = "";
				r0hLJKpOtaY.Text = "";
				pnaLJbgOHni.Text = "";
				dKuLJYHO8Qg.Text = "";
				yHALJOE8V0j.Text = "";
				NbpLJnHRoNT.Text = "";
				DR8LLzRDFDu.Text = "";
				VH7LLfWyv0M.Text = "";
				IEXLLskN6Rs.Text = "";
				lKpLLuyUbb1.Text = "";
				tW9LLAbXGi8.Text = "";
				r1VLJLRqTq7.Text = "";
				((ListControl)UKULlTarggn).SelectedIndex = -1;
				g3PLJdvrGnH.Text = "";
				((ListControl)XveLlrbZF4E).SelectedIndex = -1;
				chwLJTcpm80.Text = "";
				((ListControl)v7WLl7MU2hL).SelectedIndex = -1;
				IXWLJrNwsK6.Text = "";
				((ListControl)EACLl8K8hEd).SelectedIndex = -1;
				jbpLJv0IELS.Text = "";
				((ListControl)E0sLlKGZT3d).SelectedIndex = -1;
				RQ5LJgmr06y.Text = "";
				((ListControl)WJ2LlbgmEvc).SelectedIndex = -1;
				pTTLJeXoINP.Text = "";
				((ListControl)r9ULlY0DRK2).SelectedIndex = -1;
				NLjLJfhFAun.Text = "";
				((ListControl)WWTLlJLVt3W).SelectedIndex = -1;
				t2qLJ1L7Vug.Text = "";
				((ListControl)Kj2LlLKudhK).SelectedIndex = -1;
				CKKLJVA0W5Y.Text = "";
				XjrLJjZ8yoB.Text = "";
				((ListControl)shRLldtf8rw).SelectedIndex = -1;
				uSALJUeLVas.Text = "";
				siOLJHEUbvg.Checked = false;
				BJULJ0JjEDk.Checked = false;
				((ListControl)yFjLlOQofd4).SelectedIndex = -1;
				((ListControl)fXjLln4FIut).SelectedIndex = -1;
				((ListControl)u3uLlaQUIeT).SelectedIndex = -1;
				((ListControl)cZoLlls6aoE).SelectedIndex = -1;
				oiJLJklVUPw.Text = "";
				p4eLJyPSMCr.Text = "";
				BuBLJqeNrYU.Text = "";
				OA9LJtHYMVc.Text = "";
				QJlLaiAUO2c.Text = "";
				waTLaDejIaO.Text = "";
				mayLaxZeLC0.Text = "";
				t5QLaF6YWdr.Text = "";
				W9mLaCMhZEC.Text = "";
				exLLabIZViN.Text = "";
				tfBLaaslGo6.Text = "";
				wBZLaY8tIul.Text = "";
				dImLaJ88gTU.Text = "";
				RRWLaOa5NAy.Text = "";
				HsrLaLiNQo8.Text = "";
				yOyLanrLQ9p.Text = "";
				NR0LadVTMDI.Text = "";
				AOsLalJx1xp.Text = "";
				xOuLaTjWbvT.Text = "";
				GpELa2EPRS5.Checked = false;
				IA6LaKsxIqs.Checked = false;
				nYZLa7t9klo.Text = "";
				SQhLJsPfO5P.Text = "";
				YKRLa8KitUY.Text = "";
				d6NLJAX0x8H.Text = "";
				oFvLJzUAQ1s.Text = "";
				QQdLa3427og.Text = "";
				om6LlWZ5Njx.Text = "";
				vQOLlcSR86G.Text = "";
				JDOLlZKEDNu.Text = "";
				d5ELlIIGpbF.Text = "";
				omSLl5YlVm5.Text = "";
				ptYLliS0WcV.Text = "";
				RdhLlxjJoDa.Text = "";
				ncFLlCtuUxR.Text = "";
				qhWLahTxZoG.Text = "";
				QJqLaU2GTBJ.Text = "";
				a3vLawRgfpi.Text = "";
				PX8La6cPIdH.Text = "";
				NkcLaHy320L.Text = "";
				rfaLaqpjfEV.Checked = false;
				qi3La93RAT7.Checked = false;
				PPqLaRU4IWW.Text = "";
				SPhLapMPqqm.Text = "";
				vpoLak8hYe3.Text = "";
				TqqLacXejaG.Text = "";
				NWhLaPaQS6R.Text = "";
				tjSLaWcjiSS.Text = "";
				q84LajNv8D9.Text = "";
				QAxLaZ9yXaU.Text = "";
				d9eLaBeeQq5.Text = "";
				UNrLaIk2HuB.Text = "";
				vQjLaSHcmVt.Checked = false;
				((ListControl)UfOLl2R4S0J).SelectedIndex = -1;
				sFGLaG6q9b2.Text = "";
				e1bLa1MkxRR.Text = "";
				// This numeric control is reset to 1 rather than left empty. It is the control
				// passed to ValidateControl in ValidateInput.
				JEgLaV6AYl0.Value = 1m;
				Mf2LaEWZOHW.Checked = false;
				WxjLaNfpvX9.Checked = false;
				// The reload runs only after every control has been cleared, so any field that
				// EpiLdLCBuQ7 or the XML does not supply stays empty.
				LoadStoredListing();
				TFdLdKM4qP1 = false;
			}
			N3DLdnKtBIO = true;
		}

		/// <summary>
		/// Fills controls from two sources in turn. EpiLdLCBuQ7 supplies the id type, id, price,
		/// quantity, condition and condition note. The XML of oAmazonItem is then parsed and handed
		/// to UqcLTqMEvEx, which runs after those six fields have been set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadStoredListing()
		{
			if (EpiLdLCBuQ7 != null)
			{
				BBmLLGdc576.SelectByValue(EpiLdLCBuQ7.nProductIdType);
				XLyLLVrqYd0.Text = EpiLdLCBuQ7.cProductId;
				// The price and quantity are formatted with the current culture, matching the
				// localizer parsing used by GetPrice and GetQuantity.
				DOPLLk1aKq7.Text = EpiLdLCBuQ7.fPrice.ToString();
				HfNLLP50j7l.Text = EpiLdLCBuQ7.nQuantity.ToString();
				qjJLLgHcJEQ.SelectByValue(EpiLdLCBuQ7.nCondition);
				SobLLhKLdjK.Text = EpiLdLCBuQ7.cConditionNote;
			}
			if (oAmazonItem != null)
			{
				// xXML is parsed from a string, with no external resolver and with DTDs ignored.
				// Malformed XML makes Load throw, and nothing in this method catches it.
				XmlDocument xmlDocument = new XmlDocument();
				StringReader input = new StringReader(oAmazonItem.xXML);
				XmlTextReader reader = new XmlTextReader(input);
				reader.XmlResolver = null;
				reader.DtdProcessing = DtdProcessing.Ignore;
				xmlDocument.Load(reader);
				// Only the document's top-level child nodes are iterated, and each one is passed
				// to UqcLTqMEvEx. Depending on the document, these can include the XML declaration
				// as well as the root element.
				foreach (XmlNode childNode in xmlDocument.ChildNodes)
				{
					UqcLTqMEvEx(childNode);
				}
			}
		}
	}
}
