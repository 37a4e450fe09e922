/*
 * Reads the class-level attributes that describe how a type maps to backend fields: the field-info
 * attribute, the history attribute and all sub attributes. For a null type, all three properties
 * stay null.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	internal class LugClassInfo
	{
		public LugClassInfo(Type type)
		{
			if (type == null)
			{
				return;
			}

			this.LugFieldInfoForId = type.GetCustomAttribute<LugFieldInfoAttribute>();
			this.LugHistPersAggAttribute = type.GetCustomAttribute<LugHistPersAggAttribute>();
			// Materialized once, so later enumerations do not repeat the reflection call.
			this.LugSubPersAggAttributes = type.GetCustomAttributes<LugSubPersAggAttribute>().ToList();
		}

		public LugFieldInfoAttribute LugFieldInfoForId { get; }

		public LugHistPersAggAttribute LugHistPersAggAttribute { get; }

		public IEnumerable<LugSubPersAggAttribute> LugSubPersAggAttributes { get; }
	}
}
