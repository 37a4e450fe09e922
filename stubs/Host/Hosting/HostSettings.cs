/*
 * The host stand-in's settings (read from the start's settings file): the plug-in assemblies, the
 * configuration database's components and directories, the productivity step's clients and the
 * permission service's allowed components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Torderel.Framework.ServiceBus.Hosting
{
    public sealed class HostSettings
    {
        /// <summary>Names of the assemblies that hold operations, steps, plug-ins and remote services.</summary>
        public List<string> Assemblies { get; set; } = new List<string>();

        /// <summary>Component id to installed state.</summary>
        public Dictionary<string, bool> Components { get; set; } = new Dictionary<string, bool>();

        /// <summary>Data path GUID to directory; a relative directory counts from BaseDirectory.</summary>
        public Dictionary<Guid, string> Directories { get; set; } = new Dictionary<Guid, string>();

        public List<ClientSetting> Clients { get; set; } = new List<ClientSetting>();

        /// <summary>Application abbreviations the permission service allows.</summary>
        public List<string> AllowedComponents { get; set; } = new List<string>();

        public string BaseDirectory { get; set; }

        public static HostSettings Load(string file)
        {
            HostSettings settings = JsonSerializer.Deserialize<HostSettings>(File.ReadAllText(file), new JsonSerializerOptions(JsonSerializerDefaults.Web));
            settings.BaseDirectory = Path.GetDirectoryName(Path.GetFullPath(file));
            return settings;
        }
    }

    public sealed class ClientSetting
    {
        public Guid Guid { get; set; }

        public string ProgramNumber { get; set; }

        /// <summary>GUID of the data path (a key of Directories) that holds the client.</summary>
        public Guid DataPath { get; set; }

        public int Number { get; set; }

        public int ConsultantNumber { get; set; }
    }
}
