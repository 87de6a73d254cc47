/*
 * Turns notifications from Amazon shipping-label calls, and exceptions, into shipping log entries.
 * LogNotifications and LogException follow one path: each text is saved as an error message
 * record, and the package is set to the transfer-error status. CreateAndLogMessagesFromResponse
 * and CreateAndLogMessage follow another: they build Message objects, pass each one to
 * CylatroShippingLogger with its type and source mapped to the logger's enums, and return them so
 * the caller can put them in its own response. Notifications and ClientNotifications are both
 * read, and each has info, warning and error lists.
 */
using System;
using System.Linq;
using prireTec.classes.Models.Shipping;
using CYLATRO.Shipping.Shared.Logging;
using System.Collections.Generic;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    public class AmazonSfpLogLabelService
    {
        /// <summary>
        /// Gathers the message text in the order info, warning, error, first for Notifications and
        /// then for ClientNotifications. Each one is logged as an error, whatever its original
        /// severity.
        /// </summary>
        public void LogNotifications(IShippingVersandPaket package, IPrimeShippingLabelResponse response)
        {
            var messageList = new List<string>();

            messageList.AddRange(response.Notifications.Info.Select(e => e.Message));
            messageList.AddRange(response.Notifications.Warning.Select(e => e.Message));
            messageList.AddRange(response.Notifications.Error.Select(e => e.Message));

            messageList.AddRange(response.ClientNotifications.Info.Select(e => e.Message));
            messageList.AddRange(response.ClientNotifications.Warning.Select(e => e.Message));
            messageList.AddRange(response.ClientNotifications.Error.Select(e => e.Message));

            foreach (var message in messageList)
            {
                LogErrorMessage(package, message);
            }
        }

        /// <summary>
        /// Only the exception's Message text is logged.
        /// </summary>
        public void LogException(IShippingVersandPaket package, Exception exception)
        {
            LogErrorMessage(package, exception.Message);
        }
        
        /// <summary>
        /// Saves the message record first, then marks the package with the transfer-error status
        /// and saves it. This runs once per message, so a response with three notifications saves
        /// the package three times.
        /// </summary>
        private void LogErrorMessage(IShippingVersandPaket package, string message)
        {
            var cylatroMessage = new prireTec.classes.solsaTec.Shipping.cylatroShippingmessage();

            cylatroMessage.nMessageType = prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.Error;
            cylatroMessage.nMessageSource = prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource.connector;
            cylatroMessage.kVersand = package.kVersand;
            cylatroMessage.dZeitstempel = DateTime.Now;
            cylatroMessage.cMessageContent = message;
            cylatroMessage.Save();

            package.nStatus = prireTec.classes.solsaTec.cylatroVersand.CylatroShippingVersandStatus.UEBERTRAGUNGSFEHLER;
            package.Save();
        }
        /// <summary>
        /// A null response yields an empty list and nothing is logged. Otherwise each message is
        /// logged with its own MessageCode, which comes from the notification's Code.
        /// </summary>
        public IList<Message> CreateAndLogMessagesFromResponse(IPrimeShippingLabelResponse response, int kVersand)
        {
            var messages = new List<Message>();

            if (response != null)
            {
                messages.AddRange(CreateDetailedMessageListFromResponse(response));

                foreach (var message in messages)
                {
                    LogDetailedMessage(message, kVersand, message.MessageCode);
                }
            }

            return messages;
        }

        /// <summary>
        /// messageCode is both stored on the returned Message and passed to the logger.
        /// </summary>
        public Message CreateAndLogMessage(string title, string message, int kVersand, MessageType type, MessageSource source, string messageCode, string requestId)
        {
            var detailedMessage = CreateMessage(title, message, type, source, messageCode, requestId);

            LogDetailedMessage(detailedMessage, kVersand, messageCode);

            return detailedMessage;
        }

        /// <summary>
        /// Every message is created with IsTranslated set to false.
        /// </summary>
        private Message CreateMessage(string title, string message, MessageType type, MessageSource source, string messageCode, string requestId)
        {
            var wawiLogDetailedMessage = new Message()
            {
                MessageContent = message,
                MessageShort = title,
                Type = type,
                IsTranslated = false,
                MessageCode = messageCode,
                Source = source,
                RequestId = requestId,
            };

            return wawiLogDetailedMessage;
        }

        /// <summary>
        /// The logger receives the shipment key, content, short title, mapped type and source,
        /// code, request ID and the translated flag taken from the Message.
        /// </summary>
        private void LogDetailedMessage(Message detailedMessage, int kVersand, string code)
        {
            CylatroShippingLogger.LogMessage(
                kVersand,
                detailedMessage.MessageContent,
                detailedMessage.MessageShort,
                DateTime.MinValue,
                MapMessageType(detailedMessage.Type),
                MapMessageSource(detailedMessage.Source),
                code,
                detailedMessage.RequestId,
                detailedMessage.IsTranslated);
        }

        /// <summary>
        /// plugin maps to connector and Versanddienstleister to versanddienstleister; any other
        /// source maps to Unbekannt.
        /// </summary>
        private prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource MapMessageSource(MessageSource source)
        {
            switch (source)
            {
                case MessageSource.plugin:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource.connector;
                case MessageSource.Versanddienstleister:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource.versanddienstleister;
                default:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageSource.Unbekannt;
            }
        }

        /// <summary>
        /// Success is logged as Informational. CriticalError and ValidationError both become
        /// CriticalError, and any other value becomes Unkown.
        /// </summary>
        private prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType MapMessageType(MessageType type)
        {
            switch (type)
            {
                case MessageType.Error:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.Error;
                case MessageType.Success:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.Informational;
                case MessageType.Warning:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.Warning;
                case MessageType.CriticalError:
                case MessageType.ValidationError:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.CriticalError;
                default:
                    return prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase.CylatroShippingMessageType.Unkown;
            }
        }

        /// <summary>
        /// The notification's ShortMessage becomes the title, Message the content and Code the
        /// message code.
        /// </summary>
        private Message CreateMessageFromNotification(Notification notification, MessageType type, MessageSource source, string requestId)
        {
            return CreateMessage(notification.ShortMessage, notification.Message, type, source, notification.Code, requestId);
        }

        /// <summary>
        /// Keeps the order of the input list; an empty list yields an empty result.
        /// </summary>
        private IList<Message> CreateMessagesFromNotifications(IList<Notification> notificationList, MessageType type, MessageSource source, string requestId)
        {
            var messageList = new List<Message>();

            foreach (var notification in notificationList)
            {
                var message = CreateMessageFromNotification(notification, type, source, requestId);
                messageList.Add(message);
            }

            return messageList;
        }

        /// <summary>
        /// The order is errors, warnings, then info for Notifications, followed by the same three
        /// for ClientNotifications. Every message gets source plugin and the response's RequestId,
        /// and info notifications get the Success type.
        /// </summary>
        private IList<Message> CreateDetailedMessageListFromResponse(IPrimeShippingLabelResponse response)
        {
            var messageList = new List<Message>();

            messageList.AddRange(CreateMessagesFromNotifications(response.Notifications.Error, MessageType.Error, MessageSource.plugin, response.RequestId));
            messageList.AddRange(CreateMessagesFromNotifications(response.Notifications.Warning, MessageType.Warning, MessageSource.plugin, response.RequestId));
            messageList.AddRange(CreateMessagesFromNotifications(response.Notifications.Info, MessageType.Success, MessageSource.plugin, response.RequestId));

            messageList.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Error, MessageType.Error, MessageSource.plugin, response.RequestId));
            messageList.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Warning, MessageType.Warning, MessageSource.plugin, response.RequestId));
            messageList.AddRange(CreateMessagesFromNotifications(response.ClientNotifications.Info, MessageType.Success, MessageSource.plugin, response.RequestId));

            return messageList;
        }       
    }
}
