/*
 * Manages return statuses in a dialog. Top-level statuses are loaded from tRTMStatus into an
 * rtmStatusBindingList, and the dialog's events add, remove and reorder the sub-statuses kept in
 * each top-level status's Children list. Reordering swaps nPos values between neighbours rather
 * than moving list entries. getStatus searches only the top-level list, so the handlers expect a
 * sub-status's kRTMStatusParent to name a top-level entry. A stored workflow XAML can also be
 * parsed into an ActivityBuilder and checked for a Flowchart root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using melveFen.Classes;
using melveFen.Classes.Einstellungen;
using melveFen.Forms.Retouren;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Classes.Retouren.Einstellungen
{
	public class RetoureStatusController : BaseVerwaltungController<cylatroRtmstatus>
	{
		private PositionComparer oPositionComparer;

		/// <summary>
		/// Loads the top-level statuses (kRTMStatusParent -1 or lower) in position order; their sub-statuses load through Children.
		/// </summary>
		private RetoureStatusController()
			: base(new rtmStatusBindingList(ladeStatus()))
		{
		}

		private static IList<cylatroRtmstatus> ladeStatus()
		{
			var lStatus = new prireTec.cylatroObjectList<cylatroRtmstatus>();
			lStatus.fillListFromDB("SELECT * FROM tRTMStatus WHERE kRTMStatusParent < 0 ORDER BY nPos");
			return lStatus.lObject;
		}

		[TesterVisible]
		public static void Run()
		{
			(new RetoureStatusController()).StartController();
		}

		/// <summary>
		/// Subscribes every handler before the modal ShowDialog call; the using block disposes the
		/// dialog once it closes.
		/// </summary>
		private void StartController()
		{
			using (var oDialog = new RetoureStatus())
			{
				oDialog.DataSource = oDataSource;
				oDialog.NeuerStatus += LaweneWindowNeuerStatus;
				oDialog.PositionHoch += LawenWindowEigenschaftHoch;
				oDialog.PositionRunter += LawenWindowEigenschaftRunter;
				oDialog.StatusLoeschen += LawenWindowEigenschaftEntfernen;
				oDialog.WorkflowLaden += oDialog_WorkflowLaden;
				
				ShowDialog(oDialog);
			}
		}

		public System.Activities.ActivityBuilder getActivityBuilder(String xWorkflow)
		{
			var sReader = new StringReader(xWorkflow);
			// The XAML must load as a DynamicActivity; otherwise the as cast yields null and the
			// following lines throw.
			var oLoadedActivity = System.Activities.XamlIntegration.ActivityXamlServices.Load(sReader) as System.Activities.DynamicActivity;

			var ab2 = new System.Activities.ActivityBuilder();
			// Copies the loaded activity into a builder. The implementation factory is invoked
			// once, attributes and constraints are copied, properties are recreated with Value set
			// to null, and the Visual Basic settings are carried over last.
			ab2.Implementation = ((oLoadedActivity.Implementation != null) ? oLoadedActivity.Implementation() : null);
			ab2.Name = oLoadedActivity.Name;
			foreach (var att in oLoadedActivity.Attributes)
			{
				ab2.Attributes.Add(att);
			}
			foreach (var con in oLoadedActivity.Constraints)
			{
				ab2.Constraints.Add(con);
			}
			foreach (var prop in oLoadedActivity.Properties)
			{
				var prop_ = new System.Activities.DynamicActivityProperty
				{
					Name = prop.Name,
					Type = prop.Type,
					Value = null
				};
				foreach (var att in prop.Attributes)
				{
					prop_.Attributes.Add(att);
				}
				ab2.Properties.Add(prop_);
			}
			Microsoft.VisualBasic.Activities.VisualBasic.SetSettings(ab2, Microsoft.VisualBasic.Activities.VisualBasic.GetSettings(oLoadedActivity));

			return ab2;
		}

		public bool istFlowchartOK(System.Activities.ActivityBuilder oActivityBuilder, out List<System.Activities.Statements.FlowStep> lFlowSteps, out bool bErweitert)
		{
			lFlowSteps = new List<System.Activities.Statements.FlowStep>();
			// Returns true only for a Flowchart root. On every path lFlowSteps is a new empty list
			// and bErweitert is false.
			if (oActivityBuilder.Implementation is System.Activities.Statements.Flowchart)
			{
				var flowChart = oActivityBuilder.Implementation as System.Activities.Statements.Flowchart;
				bErweitert = false;

				return true;
			}

			bErweitert = false;
			return false;
		}

		private void oDialog_WorkflowLaden(cylatroRtmstatus obj)
		{
			if (!string.IsNullOrEmpty(obj.xWorkflow))
			{
				System.Activities.ActivityBuilder activityBuilder = getActivityBuilder(obj.xWorkflow);
				bool bErweitert = false;
				List<System.Activities.Statements.FlowStep> lFlowSteps;
				istFlowchartOK(activityBuilder, out lFlowSteps, out bErweitert);
			}
		}

		private void LaweneWindowNeuerStatus( cylatroRtmstatus oRtmstatus )
		{
			// Only top-level statuses, whose parent key is -1 or lower, receive sub-statuses; any
			// other status is ignored.
			if (oRtmstatus.kRTMStatusParent > -1)
			{
				return;
			}

			brireRix<cylatroRtmstatus> lLinkToAll = oRtmstatus.Children;
			// Takes the last child's nPos plus one, so the list order must match nPos. For
			// example, children at 1, 2 and 5 give 6, and no children give 1.
			int nPos = lLinkToAll.Count > 0 ? lLinkToAll[lLinkToAll.Count - 1].nPos + 1 : 1;

			lLinkToAll.Add(
				new cylatroRtmstatus
				{
					kRTMStatusParent = oRtmstatus.kRTMStatus,
					cName = "neuer Unterstatus",
					nPos = nPos
				}
			);
		}

		cylatroRtmstatus getStatus( int kRTMStatus )
		{
			cylatroRtmstatus oStatus = null;
			// Scans only the top-level statuses and keeps the last match, so a duplicate key
			// resolves to the later entry. Returns null when nothing matches.
			foreach (cylatroRtmstatus oUeber in oDataSource)
			{
				if (oUeber.kRTMStatus == kRTMStatus)
				{
					oStatus = oUeber;
				}
			}
			return oStatus;
		}

		private void LawenWindowEigenschaftEntfernen(cylatroRtmstatus oStatus)
		{
			int kRTMStatusParent = oStatus.kRTMStatusParent;
			// Removes only statuses with a positive parent key, and getStatus must find that
			// parent.
			if (kRTMStatusParent > 0)
			{
				getStatus(kRTMStatusParent).Children.Remove(oStatus);
			}
		}

		private void LawenWindowEigenschaftHoch(cylatroRtmstatus oStatus)
		{
			cylatroRtmstatus oUeberStatus = getStatus(oStatus.kRTMStatusParent);
			if (oUeberStatus == null) return;
			brireRix<cylatroRtmstatus> lGeschwister = oUeberStatus.Children;
			int nIndex = lGeschwister.IndexOf(oStatus);
			// Index 0 has no predecessor. If B sits at index 1 with nPos 2 and A before it has
			// nPos 1, B gets 1 and A gets 2, while the list order stays unchanged.
			if (nIndex > 0 && oStatus.kRTMStatusParent > 0)
			{
				cylatroRtmstatus oVor = lGeschwister[nIndex - 1];
				int nPosBackup = oStatus.nPos;
				oStatus.nPos = oVor.nPos;
				oVor.nPos = nPosBackup;
			}
		}

		private void LawenWindowEigenschaftRunter(cylatroRtmstatus oStatus)
		{
			// Dann mal die Liste des übergeordneten Statis selektieren
			cylatroRtmstatus oUeberStatus = getStatus(oStatus.kRTMStatusParent);
			if (oUeberStatus == null) return;
			brireRix<cylatroRtmstatus> lGeschwister = oUeberStatus.Children;
			// Die des zu verschiebenden Status ermittlen
			int nIndex = lGeschwister.IndexOf(oStatus);
			// Das Element um eins verschieben ist nur mgl. wenn des nicht das letzte ist
			if (nIndex < lGeschwister.Count - 1)
			{
				int n = oStatus.nPos;
				var nach = lGeschwister[nIndex + 1];
				oStatus.nPos = nach.nPos;
				nach.nPos = n;
			}
		}

		private class PositionComparer : Comparer<cylatroRtmstatus>
		{
			public override int Compare( cylatroRtmstatus first, cylatroRtmstatus second )
			{
				// Orders ascending by nPos: comparing 3 with 5 gives -2, so the first sorts before
				// the second.
				return first.nPos - second.nPos;
			}
		}
	}
}
