/*
 * Holds an API token's creation time, identifiers, secret value, name, owning application, client
 * and scopes as a change-tracked model. Each property setter stores the value and then calls
 * MarkAsChanged with the property's name, so the base class can later report which fields were
 * assigned. A default-constructed token has nothing marked. The full constructor and the copy
 * constructor both go through the setters, so they mark all seven properties, even when a value is
 * null or equal to the previous one.
 */
using Draderio.Core;
using System;
using System.Collections.Generic;

namespace Draderio.Shared.Access
{
    /// <summary>
    /// The APITokenModel.
    /// </summary>
    public class ApiToken : ModelBase
    {
        private DateTimeOffset _createdAt;
        private string _tokenId;
        private string _token;
        private string _name;
        private string _applicationId;
        private string _clientId;
        /// <summary>
        /// Starts as an empty list, so a token built with the parameterless constructor never
        /// returns null from Scopes. Either other constructor replaces it with the list it is
        /// given, which may be null.
        /// </summary>
        private List<string> _scopes = new List<string>();

        public DateTimeOffset CreatedAt
        {
            get => _createdAt;
            set
            {
                _createdAt = value;
                MarkAsChanged(nameof(CreatedAt));
            }
        }

        public string TokenId
        {
            get => _tokenId;
            set
            {
                _tokenId = value;
                MarkAsChanged(nameof(TokenId));
            }
        }

        public string Token
        {
            get => _token;
            set
            {
                _token = value;
                MarkAsChanged(nameof(Token));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                MarkAsChanged(nameof(Name));
            }
        }

        public string ApplicationId
        {
            get => _applicationId;
            set
            {
                _applicationId = value;
                MarkAsChanged(nameof(ApplicationId));
            }
        }

        public string ClientId
        {
            get => _clientId;
            set
            {
                _clientId = value;
                MarkAsChanged(nameof(ClientId));
            }
        }

        public List<string> Scopes
        {
            get => _scopes;
            set
            {
                _scopes = value;
                MarkAsChanged(nameof(Scopes));
            }
        }

        public ApiToken(DateTimeOffset createdAt, string tokenId, string token, string name, string applicationId, string clientId, List<string> scopes) : this()
        {
            CreatedAt = createdAt;
            TokenId = tokenId;
            Token = token;
            Name = name;
            ApplicationId = applicationId;
            ClientId = clientId;
            Scopes = scopes;
        }

        public ApiToken()
        {
        }

        public ApiToken(ApiToken model)
        {
            // A null model throws NullReferenceException here, before any property is copied.
            CreatedAt = model.CreatedAt;
            TokenId = model.TokenId;
            Token = model.Token;
            Name = model.Name;
            ApplicationId = model.ApplicationId;
            ClientId = model.ClientId;
            // Copies the list reference, not its items. Adding a scope to the copy therefore also
            // changes the source token's list.
            Scopes = model.Scopes;
        }
    }
}
