/*
 * Hosts the warehouse application's main screen: a content area that swaps between views, a side
 * and a bottom navigation, and a background heartbeat. ShowView is the single switch that either
 * replaces the content area with a new view or opens a modal WinForms dialog, and the Loaded
 * handler, the shortcut keys and the restore-last-view logic all route through it. A background
 * worker wakes once a minute to send a keep-alive and check for inactivity. It signals the UI
 * thread through progress reports of 100, with bLogOff telling apart an idle logoff from a lost
 * session. Mouse, touch and key handlers reset GlobalWMS.Instance.LetzeAktion, the timestamp the
 * idle check measures against.
 */
using privaNix;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Einstellungen.Lager;
using melveFen.Classes.Logging;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.WMS_Alt;
using melveFen.Forms.WMS;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using cyteVo;
using lanvaFen;
using lormeDor;
using mellaRel.StructsAndEnums;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Retouren;
using WMS.Controls;
using WMS.Retouren.ViewModels;
using WMS.Views.Einstellungen;
using WMS.Views.Intern;
using WMS.Views.WA;
using WMS.Views.WE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;

#pragma warning disable 618

namespace WMS.Views
{
	public partial class MainView : BaseView, INotifyPropertyChanged
	{
		/// <summary>
		/// Flipped by Ctrl+Alt+D in Grid_KeyDown; nothing else here reads it.
		/// </summary>
		public bool bTestMode;

		/// <summary>
		/// Runs the keep-alive and idle loop in oWorker_DoWork; stays null when construction
		/// returns early.
		/// </summary>
		private readonly BackgroundWorker oWorker;

		/// <summary>
		/// Written on the worker thread when the idle limit is reached and read and reset in
		/// oWorker_ProgressChanged, so a report of 100 means logoff rather than shutdown while it
		/// is true.
		/// </summary>
		private bool bLogOff;

		/// <summary>
		/// Start of the current touch gesture, compared in BaseView_TouchUp to detect a horizontal
		/// swipe.
		/// </summary>
		private Point ptTouchDownPoint;

		public event PropertyChangedEventHandler PropertyChanged;

		public object CurrentContent
		{
			get => oContentPresenter.Content;
			// The outgoing BaseView is detached with SetMain(null) before the presenter gets the
			// new value. Assigning null just clears the area, and PropertyChanged fires with
			// "CurrentContent" through CallerMemberName.
			set
			{
				if (CurrentContent != null && CurrentContent is BaseView)
				{
					((BaseView)CurrentContent).SetMain(null);
				}

				oContentPresenter.Content = value;
				OnPropertyChanged();
			}
		}

		public MainView()
		{
			// In the designer none of this runs, so no worker starts and no global state is
			// touched.
			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				if (MainWindow.bCloses)
				{
					return;
				}

				// Registers itself as main view and in GlobalWMS before InitializeComponent, so
				// child controls built during initialization can already reach it.
				SetMain(this);
				GlobalWMS.Instance.MainView = this;
				InitializeComponent();
				LoggingConfiguration.Configure();
				// Starts the idle clock at construction time, so the first auto-logoff check
				// measures from here.
				GlobalWMS.Instance.LetzeAktion = DateTime.Now;
				oWorker       = new BackgroundWorker();
				oWorker.WorkerSupportsCancellation = true;
				oWorker.DoWork += oWorker_DoWork;
				oWorker.ProgressChanged += oWorker_ProgressChanged;
				oWorker.WorkerReportsProgress = true;
				oWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Only requests cancellation; DoWork sees it after its current 60-second sleep, so the
		/// loop can run for up to a minute longer.
		/// </summary>
		public void StopWorker()
		{
			oWorker.CancelAsync();
		}

		public void ShowView(Core.Hilfsklassen.Views eView, object o = null)
		{
			// flag marks targets that are WinForms dialogs; an unknown view yields null and counts
			// as not WinForms.
			var       navigationItem = Core.Navigation.GetItem(eView);
			var       flag           = (navigationItem != null) ? navigationItem.IsWinform : false;
			Core.Hilfsklassen.Views views = GlobalWMS.Instance.CurrentView;
			// Leaving either packing view while a user is logged in releases the shipping lock
			// before anything else changes.
			if ((views == Core.Hilfsklassen.Views.EazyShipping || views == Core.Hilfsklassen.Views.AuftragVerpacken) && (DB.kAngemeldeterBenutzer > 0))
			{
				GlobalWMS.Instance.unlockVersand();
			}

			// For content views the old view is dropped and a full forced collection runs before
			// the new one is built. WinForms targets keep the current content visible behind their
			// modal dialog.
			if (CurrentContent != null && eView != Core.Hilfsklassen.Views.None && !flag)
			{
				CurrentContent = null;
				GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
			}

			if (eView != Core.Hilfsklassen.Views.None)
			{
				// CurrentView is updated for WinForms targets too, so it names the last requested
				// view, not necessarily what the content area shows.
				GlobalWMS.Instance.CurrentView = eView;
			}

			switch (eView)
			{
				case Core.Hilfsklassen.Views.Dashboard:
					CurrentContent = new Dashboard(this);
					break;
				case Core.Hilfsklassen.Views.Minusbuchung:
					CurrentContent = new MinusBuchung(this);
					break;
				case Core.Hilfsklassen.Views.WAScanInBox:
					CurrentContent = new WAScanInBox(this);
					break;
				case Core.Hilfsklassen.Views.Wareneingang:
				{
					// o must be a WE_Controller here; another type throws InvalidCastException,
					// while null passes through the cast.
					Wareneingang2 view = new Wareneingang2(this, (WE_Controller)o);
					CurrentContent = view;
					break;
				}
				case Core.Hilfsklassen.Views.WareneingangFrei:
					CurrentContent = new WareneingangFrei(this);
					break;
				case Core.Hilfsklassen.Views.Picklisten:
					CurrentContent = new Picklisten(this);
					break;
				case Core.Hilfsklassen.Views.BoxenUebersicht:
					CurrentContent = new BoxenUebersicht(this);
					break;
				case Core.Hilfsklassen.Views.Tester:
					CurrentContent = new Tester(this);
					break;
				case Core.Hilfsklassen.Views.Umlagerung:
					CurrentContent = new WMS.Views.Intern.Umlagerung(this);
					break;
				case Core.Hilfsklassen.Views.Plusbuchung:
					CurrentContent = new WMS.Views.Intern.Plusbuchung(this);
					break;
				case Core.Hilfsklassen.Views.WAVersandmaske:
					CurrentContent = new WAVersandmaske(this);
					break;
				case Core.Hilfsklassen.Views.StellplatzUebersicht:
					CurrentContent = new Intern.StellplatzUebersicht(this);
					break;
				case Core.Hilfsklassen.Views.ArtikelUebersicht:
					CurrentContent = new Intern.ArtikelUebersicht(this);
					break;
				case Core.Hilfsklassen.Views.ArtikelVerlauf:
					CurrentContent = new ArtikelVerlauf(this, 0);
					break;
				case Core.Hilfsklassen.Views.LagerKonfig:
					// The controller is constructed and its reference dropped; the warehouse data
					// is then reloaded with the same key.
					new WarenLagerVerwaltungController(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
					GlobalWMS.Instance.LoadWarenlager(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
					break;
				case Core.Hilfsklassen.Views.StellplatzAssistent:
				{
					melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerPlatzAssistent warenLagerPlatzAssistentEx = new melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerPlatzAssistent(GlobalWMS.Instance.cylatroWarenlager.kWarenLager.ToString());
					warenLagerPlatzAssistentEx.ShowDialog();
					break;
				}
				case Core.Hilfsklassen.Views.StellplatzKonfig:
				{
					// The edit dialog works on a fresh cylatroWarenlager built from the current
					// warehouse key, not on the shared instance.
					cylatroWarenlager warenLagerEdit = new cylatroWarenlager(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
					WarenLagerPlatzEdit oForm = new WarenLagerPlatzEdit(warenLagerEdit);
					oForm.ShowDialog();
					break;
				}
				case Core.Hilfsklassen.Views.LHMVerwaltung:
				{
					Boxenverwaltung view = new Boxenverwaltung(this);
					CurrentContent = view;
					break;
				}
				case Core.Hilfsklassen.Views.VorlagenVerwaltung:
				{
					PicklisteVorlagenListe picklisteVorlagenListe =
						new PicklisteVorlagenListe(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
					picklisteVorlagenListe.ShowDialog();
					break;
				}
				case Core.Hilfsklassen.Views.Versandverwaltung:
					VersandVerwaltungController.Run();
					break;
				case Core.Hilfsklassen.Views.AuftragsUebersicht:
					CurrentContent = new Intern.AuftragsUebersicht(this);
					break;

				case Core.Hilfsklassen.Views.ArbeitsPlatzKonfiguration:
				{
					ArbeitsPlatzKonfiguration arbeitsPlatzKonfiguration =
						new ArbeitsPlatzKonfiguration(this);
					CurrentContent = arbeitsPlatzKonfiguration;
					break;
				}
				case Core.Hilfsklassen.Views.WEAuswahl:
					CurrentContent = new WEAuswahl(this);
					break;
				case Core.Hilfsklassen.Views.Inventur:
					CurrentContent = new Intern.Inventur(this);
					break;
				case Core.Hilfsklassen.Views.ArtikelzustandAendern:
					CurrentContent = new Intern.ArtikelzustandAendern(this);
					break;
				case Core.Hilfsklassen.Views.EazyShipping:
					CurrentContent = new EazyShipping2(this, EazyShipping2.Mode.Standard);
					break;
				case Core.Hilfsklassen.Views.AuftragVerpacken:
					CurrentContent = new EazyShipping2(this, EazyShipping2.Mode.Auftrag);
					break;
				case Core.Hilfsklassen.Views.WarenlagerplatzAnlegen:
					CurrentContent = new Intern.WarenlagerplatzAnlegen(this);
					break;
				case Core.Hilfsklassen.Views.MobilerPacktisch:
					CurrentContent = new MobilerPacktisch(this);
					break;
				case Core.Hilfsklassen.Views.RetoureAnlegen:
					CurrentContent = new RetoureAnlegen(this);
					break;
				case Core.Hilfsklassen.Views.RetoureBearbeiten:
				{
					// o must be the Retoure to edit; the cast throws for any other type.
					Retoure retoure = (Retoure)o;
					CurrentContent = new RetoureBearbeiten(this, retoure);
					break;
				}
				// These do nothing further. For Oberflaeche and RetoureAuswaehlen that are not
				// WinForms items, the content was already cleared above, so the area stays empty.
				case Core.Hilfsklassen.Views.None:
				case Core.Hilfsklassen.Views.Oberflaeche:
				case Core.Hilfsklassen.Views.RetoureAuswaehlen:
					break;
			}
		}

		public void LockContentPresenter(bool block = true)
		{
			// block=true disables the whole content area and false enables it again.
			oContentPresenter.IsEnabled = !block;
		}

		public void ShowViewByShortKey(Key oKey)
		{
			// Shortcuts are handled only in the WMS application; in Eazy the method does nothing.
			if (GlobalWMS.Instance.AktivApplication == Applikation.WMS)
			{
				// Every configured alternative shortcut whose key matches is processed. The inner
				// break only ends one navigation group, so matches in other groups or from other
				// shortcuts also call ShowView and the last one wins.
				foreach (ShortKey alternativShortKey in GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys)
				{
					ShortKey oShortKey = alternativShortKey;
					if (oShortKey.oKey != oKey)
					{
						continue;
					}

					foreach (var nodes1 in Core.Navigation.MainNavigation)
					{
						foreach (var nodes in nodes1.Nodes.Where(oNodes => oNodes.Name == oShortKey.cDialog))
						{
							// A node needing a permission only shows the error and is not opened.
							if (nodes.PermissionNeeded)
							{
								fr.ShowMessage("Die Maske kann auf Grund von fehlenden Benutzerrechten nicht geöffnet werden.", MessageType.Error, true);
								break;
							}

							if (!nodes.IsWinform)
							{
								// The style follows the parent group's theme and only applies to
								// content views; WinForms dialogs leave the style unchanged.
								SetStyle(nodes1.Theme);
							}

							ExpandMenuByTheme(nodes.Theme);
							ShowView(nodes.View);
							break;
						}
					}
				}
			}
		}

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void oWorker_ProgressChanged(object                    sender, ProgressChangedEventArgs e)
		{
			// Progress 0 is the per-minute heartbeat and is ignored; only 100 triggers an action,
			// and it runs on the UI thread.
			if (e.ProgressPercentage == 100)
			{
				if (bLogOff)
				{
					// Idle logoff goes through the navigation control. The flag is reset so a
					// later inactivity period can trigger again.
					LogOff();
					bLogOff = false;
				}
				else
				{
					// Without bLogOff, a 100 means the keep-alive failed, so the user is told and
					// the application shuts down after the dialog.
					cylatroMessageControl cylatroMessageControl = new cylatroMessageControl();
					cylatroMessageControl.InitControl(cylatroMessageControl.ControlMode.Nachricht,
						GlobalWMS.Instance.getFehlertext(203000436),
						GlobalWMS.Instance.getFehlertext(203000437), null);
					ShowDialog(cylatroMessageControl, false, 300);
					Application.Current.Shutdown();
				}
			}
		}

		private void oWorker_DoWork(object sender, DoWorkEventArgs                 e)
		{
			try
			{
				do
				{
					// The keep-alive is skipped while the application is locked. When it returns
					// false the UI is told to shut down first, and then this session is logged off
					// on the worker thread.
					if (!GlobalWMS.Instance.isLocked && !Benutzer.keepAlive(GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
						        GlobalWMS.Instance.AktivApplication, DB.kAngemeldeterBenutzer,
						        GlobalWMS.Instance.GUID, !GlobalWMS.Instance.cylatroAdminUser))
					{
						oWorker.ReportProgress(100);
						Benutzer.logOff(GlobalWMS.Instance.AktivApplication, GlobalWMS.Instance.GUID);
					}

					// Auto-logoff needs a positive minute limit in the warehouse options, a
					// logged-in user, no lock and no logoff already pending.
					if (!bLogOff                                                      &&
					    !GlobalWMS.Instance.isLocked                                  &&
					    GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAutoAbmelden > 0                                    &&
					    GlobalWMS.Instance.AngemeldeterBenutzer != null)
					{
						TimeSpan timeSpan = DateTime.Now - GlobalWMS.Instance.LetzeAktion;
						// Whole idle minutes plus one are compared with the limit, and at least
						// half a minute of idleness is required. Example with a limit of 10: 9.2
						// idle minutes gives 9+1=10, so logoff starts. With a limit of 1 and 0.3
						// idle minutes, 0+1>=1 holds but 0.3>0.5 fails, so nothing happens.
						if ((int)timeSpan.TotalMinutes + 1 >= GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAutoAbmelden &&
						    timeSpan.TotalMinutes > 0.5)
						{
							bLogOff = true;
							oWorker.ReportProgress(100);
						}
					}

					// Every check runs once per minute, so the actual logoff time can lag the
					// limit by up to a minute.
					Thread.Sleep(60000);
					oWorker.ReportProgress(0);
				} while (!oWorker.CancellationPending);

				if (oWorker.CancellationPending)
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the loop for good; no further keep-alives or idle checks run
				// afterwards.
				cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(203000471),
					GlobalWMS.Instance.getFehlertext(203000471), ex);
			}
		}

		private void BaseView_PreviewMouseLeftButtonDown(object                    sender, MouseButtonEventArgs e)
		{
			IInputElement directlyOver = e.MouseDevice.DirectlyOver;
			if (directlyOver != null)
			{
				// The element under the pointer is made focusable before focusing, so even
				// non-focusable targets take focus away from the previous control.
				directlyOver.Focusable = true;
				directlyOver.Focus();
			}

			// Mouse, touch-down and key handlers all reset the idle timestamp that the worker
			// measures against.
			GlobalWMS.Instance.LetzeAktion = DateTime.Now;
		}

		private void BaseView_TouchDown(object                    sender, TouchEventArgs e)
		{
			ptTouchDownPoint = e.GetTouchPoint(this).Position;
			GlobalWMS.Instance.LetzeAktion = DateTime.Now;
		}

		private void BaseView_TouchUp(object                    sender, TouchEventArgs e)
		{
			Point position = e.GetTouchPoint(this).Position;
			var   oContent = (cylatroNavigation)oNaviPresenter.Content;
			// Horizontal travel beyond 300 units toggles the side navigation. Example: down at
			// X=50, up at X=400 gives 350 and expands it; a leftward move past -300 collapses it.
			var   num      = position.X - ptTouchDownPoint.X;
			if (num < -300.0 && oContent.Expanded)
			{
				oContent.Expanded = false;
			}

			if (num > 300.0 && !oContent.Expanded)
			{
				oContent.Expanded = true;
			}
		}

		private void Grid_KeyDown(object           sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				Trace.WriteLine(">>>>>>> got key: " + e.Key);
				// Only the left Ctrl and left Alt keys count for this combination.
				if (e.Key == Key.D && Keyboard.IsKeyDown(Key.LeftCtrl) &&
				    Keyboard.IsKeyDown(Key.LeftAlt))
				{
					bTestMode = !bTestMode;
				}

				// On the Caps Lock key itself, Console.CapsLock already reflects the new state, so
				// one of two warnings reports on or off. Any other key pressed while Caps Lock is
				// on shows an error.
				if (e.Key == Key.Capital)
				{
					if (Console.CapsLock)
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000484), MessageType.Warning);
					}
					else
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000485), MessageType.Warning);
					}
				}
				else if (Console.CapsLock)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(203000486), MessageType.Error);
				}

				GlobalWMS.Instance.LetzeAktion = DateTime.Now;
			}
		}

		private void ExpandMenuByTheme(string theme)
		{
			string text = theme;
			if (text == null)
			{
				return;
			}

			// Dispatches on length first and then on the exact name. Orange, Blue, Red, Green and
			// Purple map to menu indexes 0 to 4; any other string is ignored.
			switch (text.Length)
			{
				case 3:
					if (text == "Red")
					{
						fr.ExpandMenu(2);
					}

					break;
				case 4:
					if (text == "Blue")
					{
						fr.ExpandMenu(1);
					}

					break;
				case 5:
					if (text == "Green")
					{
						fr.ExpandMenu(3);
					}

					break;
				case 6:
					if (text == "Orange")
					{
						fr.ExpandMenu(0);
					}
					else if (text == "Purple")
					{
						fr.ExpandMenu(4);
					}

					break;
			}
		}

		private void LogOff()
		{
			// Relies on BaseView_Loaded having put a cylatroNavigation into oNaviPresenter.
			var cylatroNavigation = (cylatroNavigation)oNaviPresenter.Content;
			cylatroNavigation.LogOff();
		}

		private void BaseView_Loaded(object                   sender, RoutedEventArgs e)
		{
			oNaviPresenter.Content = new cylatroNavigation
			{
				MainView = this
			};
			oBottomNaviPresenter.Content = new cylatroBottomNavigation
			{
				MainView = this
			};
			bool flag;
			try
			{
				// If the settings store is not readable, the access error counts as the setting
				// being "1", which leads to the registry check below.
				flag = SettingsStore.Read("RDP", NodePath.Settings) == "1";
			}
			catch (UnauthorizedAccessException)
			{
				flag = true;
			}

			bool flag2;
			if (flag)
			{
				cylatroRegistry.Select(RegistryNode.CURRENT_USER);
				flag2 = cylatroRegistry.SubKeyExists("Software\\cylatro-software\\WMS");
			}
			else
			{
				// When the value is not "1", any non-blank value still sets flag2; for example "0"
				// counts.
				flag2 = !string.IsNullOrWhiteSpace(SettingsStore.Read("RDP", NodePath.Settings));
			}

			// flag2 controls whether tray icons follow the workstation setting and, in Eazy,
			// whether the packing views may start.
			if (flag2)
			{
				AusgabeTrayIconController.bDontShowTrays = GlobalWMS.Instance.ArbeitsplatzInfos.TurnOffTrayIcon;
			}

			// The Eazy application gets the reduced packing-table navigation, collapsed at start.
			if (GlobalWMS.Instance.AktivApplication == Applikation.Eazy)
			{
				cylatroNavigation cylatroNavigation = (cylatroNavigation)oNaviPresenter.Content;
				cylatroNavigation.Expanded = false;
				cylatroNavigation.tvNavi.ItemsSource = Core.Navigation.PacktischNavigation;
				if (GlobalWMS.Instance.StartAufrufApplikation == Core.GlobalWMS.InterneApplikation.Packtisch)
				{
					bool result = false;
					// The last view is restored only when no start context was passed in; a
					// restored view ends startup here.
					if (!string.IsNullOrEmpty(GlobalWMS.Instance.ArbeitsplatzInfos.cLastView) &&
					    !GlobalWMS.Instance.HasStartkontext())
					{
						result = ShowLastOpenedView(Core.Navigation.PacktischNavigation);
					}

					if (result)
					{
						return;
					}

					if (flag2 &&
					    Rechte.Instance.CheckRecht(BenutzerRecht.EazyShipping))
					{
						GlobalWMS.Instance.CurrentView = Core.Hilfsklassen.Views.EazyShipping;
						CurrentContent = new EazyShipping2(this, EazyShipping2.Mode.Standard);
					}
					else if (flag2 &&
					         Rechte.Instance.CheckRecht(BenutzerRecht.VersandBearbeiten))
					{
						GlobalWMS.Instance.CurrentView = Core.Hilfsklassen.Views.AuftragVerpacken;
						CurrentContent = new EazyShipping2(this, EazyShipping2.Mode.Auftrag);
					}
					else
					{
						// Without flag2 or either packing right, the workstation configuration is
						// shown instead.
						GlobalWMS.Instance.CurrentView = Core.Hilfsklassen.Views.ArbeitsPlatzKonfiguration;
						CurrentContent = new ArbeitsPlatzKonfiguration(this);
					}
				}
				else
				{
					GlobalWMS.Instance.CurrentView = Core.Hilfsklassen.Views.RetoureBearbeiten;
					// The start context is consumed here, so it only affects this first load.
					var retourId = GlobalWMS.Instance.GetAndClearStartkontext();

					if (retourId > 0)
					{
						var repository = new RetourenRepository();
						var retoure = repository.GetRetoure(retourId);
						// A RetourenId of 0 or less means nothing was found, so a new return is
						// created instead.
						if (retoure.RetourenId > 0)
						{
							CurrentContent = new RetoureBearbeiten(this, retoure);
						}
						else
						{
							CurrentContent = new RetoureAnlegen(this);
						}
					}
					else
					{
						CurrentContent = new RetoureAnlegen(this);
					}
				}
			}
			else if (CurrentContent == null && !ShowLastOpenedView(Core.Navigation.MainNavigation))
			{
				GlobalWMS.Instance.CurrentView = Core.Hilfsklassen.Views.Dashboard;
				CurrentContent = new Dashboard(this);
			}
		}

		/// <summary>
		/// Opens the first node in each group whose view name equals the workstation's saved
		/// cLastView, skipping WinForms and permission-bound nodes. It returns whether any node was
		/// shown.
		/// </summary>
		private bool ShowLastOpenedView(List<NavigationItemData> ListNavigationItemData)
		{
			bool result = false;
			foreach (NavigationItemData item in ListNavigationItemData)
			{
				foreach (NavigationItemData item2 in item.Nodes.Where((NavigationItemData oNodes) => oNodes.View.ToString() == GlobalWMS.Instance.ArbeitsplatzInfos.cLastView && !oNodes.IsWinform).Where((NavigationItemData oNodes) => !oNodes.PermissionNeeded))
				{
					SetStyle(item.Theme);
					ExpandMenuByTheme(item2.Theme);
					ShowView(item2.View);
					result = true;
					break;
				}
			}

			if (result)
			{
				var cylatroNavigation = (cylatroNavigation)oNaviPresenter.Content;
				// After restoring a view the side navigation collapses unless the workstation
				// enables auto-toggle.
				if (!GlobalWMS.Instance.ArbeitsplatzInfos.NavigationAutoToggle)
				{
					cylatroNavigation.Expanded = false;
				}
			}

			return result;
		}
	}
}
