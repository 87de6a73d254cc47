/*
 * Turns shipping-label response notifications, or a single caller-supplied text, into Message
 * objects and writes each one to CylatroShippingLogger under a shipment key.
 * CreateAndLogMessagesFromResponse collects messages through CreateMessagesFromResponse, which
 * walks six notification lists via CreateMessagesFromNotifications and
 * CreateMessageFromNotification, and then logs each result. CreateAndLogMessage builds one message
 * with CreateMessage and logs it at once. While logging, MapMessageType and MapMessageSource
 * convert the message's type and source to the logger's enums. The class holds no state, so its
 * methods can be called in any order.
 */
using CYLATRO.Wawi.Amazon.Client.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using prireTec.classes.solsaTec.Shipping;
using CYLATRO.Shipping.Shared.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.CylatroShippingService.ShippingConnectorAmazonSFP
{
	public class SFPShippingMessageService
	{
		/// <summary>
		/// Returns the messages in the order they were built, which is also the order they are
		/// logged. A response with no notifications yields an empty list and writes no log entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<Message> CreateAndLogMessagesFromResponse(IPrimeShippingLabelResponse response, int kVersand)
		{
			List<Message> messages = new List<Message>();
			messages.AddRange(CreateMessagesFromResponse(response));
			foreach (Message item in messages)
			{
				// The message's own code is passed, so the logged code always equals the one
				// stored on the message.
				LogMessage(item, kVersand, item.MessageCode);
			}
			return messages;
		}

		/// <summary>
		/// title becomes MessageShort and message becomes MessageContent on the returned Message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Message CreateAndLogMessage(string title, string message, int kVersand, MessageType type, MessageSource source, string messageCode, string requestId)
		{
			Message result = CreateMessage(title, message, type, source, messageCode, requestId);
			LogMessage(result, kVersand, messageCode);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Message CreateMessage(string title, string content, MessageType type, MessageSource source, string messageCode, string requestId)
		{
			// IsTranslated is always false here and is forwarded unchanged to the logger.
			return new Message
			{
				MessageContent = content,
				MessageShort = title,
				Type = type,
				IsTranslated = false,
				MessageCode = messageCode,
				Source = source,
				RequestId = requestId
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LogMessage(Message message, int kVersand, string messageCode)
		{
			// DateTime.MinValue is passed as the timestamp argument for every message.
			CylatroShippingLogger.LogMessage(kVersand, message.MessageContent, message.MessageShort, DateTime.MinValue, MapMessageType(message.Type), MapMessageSource(message.Source), messageCode, message.RequestId, message.IsTranslated);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private cylatroShippingmessageBase.CylatroShippingMessageSource MapMessageSource(MessageSource source)
		{
			switch (source)
			{
			case MessageSource.Wawi:
				return cylatroShippingmessageBase.CylatroShippingMessageSource.WawiLabel;
			case MessageSource.Amazon:
				return cylatroShippingmessageBase.CylatroShippingMessageSource.Amazon;
			default:
				// Any source other than Wawi or Amazon maps to NoSceletton.
				return cylatroShippingmessageBase.CylatroShippingMessageSource.NoSceletton;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private cylatroShippingmessageBase.CylatroShippingMessageType MapMessageType(MessageType type)
		{
			switch (type)
			{
			case MessageType.Info:
				return cylatroShippingmessageBase.CylatroShippingMessageType.Info;
			case MessageType.Warning:
				return cylatroShippingmessageBase.CylatroShippingMessageType.Warning;
			case MessageType.Error:
				return cylatroShippingmessageBase.CylatroShippingMessageType.Error;
			// Exception and Critical both become the logger's Exception type. Any other value,
			// such as an undefined cast like (MessageType)99, maps to All.
			case MessageType.Exception:
			case MessageType.Critical:
				return cylatroShippingmessageBase.CylatroShippingMessageType.Exception;
			default:
				return cylatroShippingmessageBase.CylatroShippingMessageType.All;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Message CreateMessageFromNotification(Notification notification, MessageType type, MessageSource source, string requestId)
		{
			// ShortMessage fills the title, Message fills the content, and the notification's Code
			// becomes the message code.
			return CreateMessage(notification.ShortMessage, notification.Message, type, source, notification.Code, requestId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Message> CreateMessagesFromNotifications(IList<Notification> notifications, MessageType type, MessageSource source, string requestId)
		{
			List<Message> list = new List<Message>();
			// A null list throws NullReferenceException here, and an empty one yields an empty
			// list.
			foreach (Notification item in notifications)
			{
				Message item2 = CreateMessageFromNotification(item, type, source, requestId);
				list.Add(item2);
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Message> CreateMessagesFromResponse(IPrimeShippingLabelResponse response)
		{
			// Messages are ordered as errors, warnings and infos from Notifications, followed by
			// the same three from ClientNotifications. All six groups are tagged Wawi and share
			// response.RequestId. For example, one server error and two client infos give [error,
			// info, info]. A null Notifications or ClientNotifications throws.
			List<Message> list = new List<Message>();
			list.AddRange(CreateMessagesFromNotifications(response.Notifications.Error, MessageType.Error, MessageSource.Wawi, response.RequestId));
			list.AddRange(CreateMessagesFromNotifications(response.Notifications.Warning, MessageType.Warning, MessageSource.Wawi, response.RequestId));
			list.AddRange(CreateMessagesFromNotifications(response.Notifications.Info, MessageType.Info, MessageSource.Wawi, response.RequestId));
			list.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Error, MessageType.Error, MessageSource.Wawi, response.RequestId));
			list.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Warning, MessageType.Warning, MessageSource.Wawi, response.RequestId));
			list.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Info, MessageType.Info, MessageSource.Wawi, response.RequestId));
			return list;
		}
	}
}
