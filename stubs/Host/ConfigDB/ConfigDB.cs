/*
 * Stand-in for the host's configuration database: installed components and available data
 * directories by GUID, both read from the start's settings.
 */
using System;
using Torderel.Framework.ServiceBus.Hosting;

namespace Torderel.ConfigDB
{
    public interface IConfigDBManager
    {
        IConfigDB ConfigDB { get; }

        IConfigDB ConfigDBIntern { get; }
    }

    public interface IConfigDB
    {
        IConfigDirectory GetAvailableDirectory(string id);

        object GetComponent(string id);

        IConfigDataStorageConfiguration GetDataStorageConfiguration();
    }

    public interface IConfigDirectory
    {
        string Path { get; }
    }

    public interface IConfigProduct
    {
        bool IsSuccessfullyInstalled();
    }

    public interface IConfigDataStorageConfiguration
    {
        bool UseRemoteProxyForForeignServers { get; set; }
    }

    public class ConfigException : Exception
    {
        public ConfigException(string message)
            : base(message)
        {
        }
    }

    internal sealed class SettingsConfigDB : IConfigDBManager, IConfigDB, IConfigDataStorageConfiguration
    {
        private readonly HostSettings settings;

        public SettingsConfigDB(HostSettings settings)
        {
            this.settings = settings;
        }

        public IConfigDB ConfigDB => this;

        public IConfigDB ConfigDBIntern => this;

        public bool UseRemoteProxyForForeignServers { get; set; }

        public IConfigDataStorageConfiguration GetDataStorageConfiguration() => this;

        /// <summary>A relative path counts from the settings file's folder.</summary>
        public IConfigDirectory GetAvailableDirectory(string id)
        {
            if (!Guid.TryParse(id, out Guid guid) || !settings.Directories.TryGetValue(guid, out string path))
                throw new ConfigException("Directory " + id + " is not available.");
            return new Directory(System.IO.Path.GetFullPath(path, settings.BaseDirectory ?? Environment.CurrentDirectory));
        }

        public object GetComponent(string id)
        {
            if (!settings.Components.TryGetValue(id, out bool installed))
                throw new ConfigException("Component " + id + " is not known.");
            return new Product(installed);
        }

        private sealed record Directory(string Path) : IConfigDirectory;

        private sealed record Product(bool Installed) : IConfigProduct
        {
            public bool IsSuccessfullyInstalled() => Installed;
        }
    }
}
