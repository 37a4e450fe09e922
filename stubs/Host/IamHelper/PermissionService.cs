/*
 * Stand-in for the host's permission service: it allows the components its settings list and
 * refuses all others.
 */
using System.Linq;
using Torderel.Framework.ServiceBus.Hosting;

namespace Torderel.Pws.Basis.IamHelper
{
    public interface IPermissionService
    {
        bool IsComponentAllowed(Component component);
    }

    public sealed class Component
    {
        public Component(string applicationAbbreviation)
        {
            ApplicationAbbreviation = applicationAbbreviation;
        }

        public string ApplicationAbbreviation { get; }
    }

    internal sealed class SettingsPermissionService : IPermissionService
    {
        private readonly HostSettings settings;

        public SettingsPermissionService(HostSettings settings)
        {
            this.settings = settings;
        }

        public bool IsComponentAllowed(Component component) => settings.AllowedComponents.Contains(component.ApplicationAbbreviation);
    }
}
