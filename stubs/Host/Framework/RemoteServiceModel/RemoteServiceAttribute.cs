/*
 * Stand-in for the host's remote service registration: the class that serves a contract under a
 * key, which remote process steps name.
 */
using System;

namespace Torderel.Framework.RemoteServiceModel
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class RemoteServiceAttribute : Attribute
    {
        public RemoteServiceAttribute(Type contract, string key)
        {
            Contract = contract;
            Key = key;
        }

        public Type Contract { get; }

        public string Key { get; }
    }
}
