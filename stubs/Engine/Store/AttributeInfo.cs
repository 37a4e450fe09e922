/*
 * Stand-in for the native engine's attribute infos (CDLCIEL_AttributeInfo, its UpdateInfo and
 * ConnectionUpdateInfo forms): an attriplex, a value in database text, and for a connection its
 * one-to-one flag and the update infos collected for it.
 */
using System.Collections.Generic;

namespace Torderel.Pws.Lug.Engine.Store
{
    public sealed class AttributeInfo
    {
        public string Attriplex;
        public string Value;
        public bool OneToOne;
        public List<KeyValuePair<string, string>> Infos = new List<KeyValuePair<string, string>>();
    }
}
