/*
 * Serializable settings holding a Mandant string and a nested WarenLager with a WarenlagerKey.
 * Opt-out mode makes Json.NET include every public member.
 */
using CYLATRO.Data.Contracts.Keys;
using Newtonsoft.Json;
using System;

namespace melveFen.Forms.Einstellungen.Lager
{

    [JsonObject(MemberSerialization.OptOut)]
    [Serializable]
    class ServerConfig
    {
        public String Mandant { get; set; }
        public WarenLager MobileWarenlager { get; set; }

        [Serializable]
        public  class WarenLager
        {
            public WarenlagerKey WarenlagerKey { get; set; }
        }
    }
}
