/*
 * Caches reflection lookups of the connector's field attributes. Per-type class infos and
 * per-property field-info attributes are each kept in a dictionary that is guarded by a lock on
 * itself. A lookup reads the attribute on the first request and serves the cached result
 * afterwards, including a cached null when a property has no attribute. Null arguments return null
 * or false without touching the caches.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	internal class LugFieldInfoProvider
	{
		private readonly Dictionary<Type, LugClassInfo> classLookup;

		private readonly Dictionary<PropertyInfo, LugFieldInfoAttribute> fieldLookup;

		public LugFieldInfoProvider()
		{
			this.classLookup = new Dictionary<Type, LugClassInfo>();
			this.fieldLookup = new Dictionary<PropertyInfo, LugFieldInfoAttribute>();
		}

		public LugFieldInfoAttribute GetLugFieldInfoAttribute(Type type)
		{
			if (type == null)
			{
				return null;
			}

			return this.GetOrCreateLugClassInfo(type).LugFieldInfoForId;
		}

		public LugFieldInfoAttribute GetLugFieldInfoAttribute(PropertyInfo propertyInfo)
		{
			if (propertyInfo == null)
			{
				return null;
			}

			LugFieldInfoAttribute attribute;
			lock (this.fieldLookup)
			{
				if (!this.fieldLookup.TryGetValue(propertyInfo, out attribute))
				{
					attribute = propertyInfo.GetCustomAttribute<LugFieldInfoAttribute>();
					this.fieldLookup.Add(propertyInfo, attribute);
				}
			}

			return attribute;
		}

		public LugHistPersAggAttribute GetLugHistPersAggAttribute(Type type)
		{
			if (type == null)
			{
				return null;
			}

			return this.GetOrCreateLugClassInfo(type).LugHistPersAggAttribute;
		}

		public IEnumerable<LugSubPersAggAttribute> GetLugSubPersAggAttributes(Type type)
		{
			if (type == null)
			{
				return null;
			}

			return this.GetOrCreateLugClassInfo(type).LugSubPersAggAttributes;
		}

		/// <summary>
		/// A property is writeable only if it has a field-info attribute whose ReadOnly flag is
		/// false; properties without the attribute are not writeable.
		/// </summary>
		public bool IsWriteable(PropertyInfo propertyInfo)
		{
			if (propertyInfo == null)
			{
				return false;
			}

			var lugFieldInfoAttribute = this.GetLugFieldInfoAttribute(propertyInfo);
			if (lugFieldInfoAttribute == null)
			{
				return false;
			}

			return !lugFieldInfoAttribute.ReadOnly;
		}

		/// <summary>
		/// The class info is built inside the lock, so each type is reflected only once.
		/// </summary>
		private LugClassInfo GetOrCreateLugClassInfo(Type type)
		{
			LugClassInfo classInfo;
			lock (this.classLookup)
			{
				if (!this.classLookup.TryGetValue(type, out classInfo))
				{
					classInfo = new LugClassInfo(type);
					this.classLookup.Add(type, classInfo);
				}
			}

			return classInfo;
		}
	}
}
