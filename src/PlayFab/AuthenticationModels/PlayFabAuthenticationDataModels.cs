using System;
using PlayFab.SharedModels;

namespace PlayFab.AuthenticationModels
{
    /// <summary>
    /// Key for subordinate entity to act upon.
    /// </summary>
    [Serializable]
    public class EntityKey
    {
        /// <summary>
        /// Unique ID of the entity.
        /// </summary>
        public string Id;

        /// <summary>
        /// Entity type. See
        /// https://docs.microsoft.com/gaming/playfab/features/data/entities/available-built-in-entity-types
        /// </summary>
        public string Type;
    }

    /// <summary>
    /// Method to change the entity associated with the entity token
    /// </summary>
    [Serializable]
    public class GetEntityTokenRequest : PlayFabRequestCommon
    {
        /// <summary>
        /// The entity to perform this action on.
        /// </summary>
        public EntityKey Entity;
    }

    /// <summary>
    /// Entity authentication token object
    /// </summary>
    [Serializable]
    public class GetEntityTokenResponse : PlayFabResultCommon
    {
        /// <summary>
        /// Entity profile id, for fast lookup and interactions without token.
        /// </summary>
        public EntityKey Entity;

        /// <summary>
        /// The entity token for the entity
        /// </summary>
        public string EntityToken;

        /// <summary>
        /// The time at which the entity token will expire
        /// </summary>
        public DateTime? TokenExpiration;
    }
}
