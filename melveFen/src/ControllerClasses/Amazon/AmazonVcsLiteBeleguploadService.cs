/*
 * Starts PDF creation for Amazon VCS Lite invoice documents, either for selected view models or
 * for whatever the factory returns, as a background run or as a run with progress. Each entry
 * point first claims the single PdfCreator session from UniqueAbgleichSessionManager. If another
 * holder already has that session, a message is shown and nothing runs. The session token supplies
 * the resolver for IPdfCreatorService and is passed on with the creators for the run.
 * CreateVcsLitePdfCreator turns a selection into one creator per user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.UniqueSessionManager;
using melveFen.ControllerClasses.Marktplatz;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
namespace melveFen.ControllerClasses.Amazon;
internal class AmazonVcsLiteBeleguploadService
{
	public static void StartPrintingBackground(IDatabaseConnection connection, List<VcsLiteBeleguploadViewModel> viewModels)
	{
		// This check comes before TryEnter, so an empty selection returns silently without
		// claiming a session or showing a message.
		if (!viewModels.Any())
		{
			return;
		}
		UniqueSessionToken uniqueSessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
		// A null token means the PdfCreator session is already taken; the user gets the single-use
		// message and no creators are built.
		if (uniqueSessionToken == null)
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel, false);
			return;
		}
		IPdfCreatorService instance = uniqueSessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
		List<IPdfCreator> list = CreateVcsLitePdfCreator(connection, viewModels, instance);
		// The run is not awaited. The continuation disposes the token on success, failure or
		// cancellation, which frees the session for the next start, and it writes any fault to
		// Trace instead of rethrowing it.
		instance.RunAsync(connection, list, uniqueSessionToken).ContinueWith(delegate(Task<bool> task)
		{
			uniqueSessionToken.Dispose();
			if (task.Exception != null)
			{
				Trace.WriteLine(task.Exception);
			}
		});
		// This appears as soon as the run is started, so it reports the start, not completion.
		DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_VcsLite_PdfErzeugung_wurde_gestartet);
	}

	public static void StartPrintingForeground(IDatabaseConnection connection, List<VcsLiteBeleguploadViewModel> viewModels)
	{
		if (!viewModels.Any())
		{
			return;
		}
		UniqueSessionToken uniqueSessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
		if (uniqueSessionToken == null)
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel, false);
			return;
		}
		IPdfCreatorService instance = uniqueSessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
		List<IPdfCreator> list = CreateVcsLitePdfCreator(connection, viewModels, instance);
		// Unlike the background overload, no local continuation disposes the token; it is handed
		// to BeleguploadService together with the creators.
		BeleguploadService.StartPrintingWithProgress(connection, instance, list, uniqueSessionToken, MarktplatzAmazonResources.AmazonBelegupload_VcsLite_PdfErzeugung_wurde_gestartet);
	}

	private static List<IPdfCreator> CreateVcsLitePdfCreator(IDatabaseConnection connection, List<VcsLiteBeleguploadViewModel> viewModels, IPdfCreatorService pdfCreatorService)
	{
		List<IPdfCreator> list = new List<IPdfCreator>();
		// Grouping by UserId gives one creator per user. For example, entries for users 3, 3 and 7
		// with invoice ids 10, 11 and 12 yield CreateVcs(3, [10, 11]) and CreateVcs(7, [12]), in
		// order of first appearance.
		foreach (IGrouping<int, VcsLiteBeleguploadViewModel> userGroup in from item in viewModels
			group item by item.UserId)
		{
			List<int> idList = userGroup.Select((VcsLiteBeleguploadViewModel item) => item.ExterneRechnungId).ToList();
			list.Add(pdfCreatorService.GetPdfCreatorFactory(connection).CreateVcs(userGroup.Key, idList));
		}
		return list;
	}

	/// <summary>
	/// Without a selection, CreateAmazonVcsLitePdfCreators chooses the documents. The token is
	/// handed to BeleguploadService.StartPrintingBackground instead of being disposed in a local
	/// continuation.
	/// </summary>
	public static void StartPrintingBackground(IDatabaseConnection connection)
	{
		UniqueSessionToken uniqueSessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
		if (uniqueSessionToken == null)
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel, false);
			return;
		}
		IPdfCreatorService instance = uniqueSessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
		List<IPdfCreator> pdfs = instance.GetPdfCreatorFactory(connection).CreateAmazonVcsLitePdfCreators().ToList();
		BeleguploadService.StartPrintingBackground(connection, instance, pdfs, uniqueSessionToken);
		DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_VcsLite_PdfErzeugung_wurde_gestartet);
	}

	public static void StartPrintingForeground(IDatabaseConnection connection)
	{
		UniqueSessionToken uniqueSessionToken = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);
		if (uniqueSessionToken == null)
		{
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel, false);
			return;
		}
		IPdfCreatorService instance = uniqueSessionToken.GetInstanceResolver().GetInstance<IPdfCreatorService>();
		List<IPdfCreator> pdfs = instance.GetPdfCreatorFactory(connection).CreateAmazonVcsLitePdfCreators().ToList();
		// This uses the message for starting all documents, while the selection overload uses the
		// plain start message.
		BeleguploadService.StartPrintingWithProgress(connection, instance, pdfs, uniqueSessionToken, MarktplatzAmazonResources.AmazonBelegupload_VcsLite_PdfErzeugung_Alle_gestartet);
	}
}
