/*
 * Writes a group of historical sub-fields of one employee record for a single month in one backend
 * call. The constructor turns the metadata's sub-attributes into a list of writeable children. Set
 * builds one update entry per child. The value comes from the request's value dictionary when
 * present, from a connection child's own update info, or else is read back from the backend for
 * the same month, so the whole group is sent again. The validation overrides combine the
 * children's answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
	internal sealed class HistoryArrayAttribute : WriteableAttribute
	{
		private readonly List<WriteableAttribute> attributeList;
		/// <summary>
		/// Only month and year of this date are used, to select the history period in Set.
		/// </summary>
		private readonly Torderel.Connect.Contracts.Date referenceDate;

		public HistoryArrayAttribute(StimMetaAttribute stimMetaAttribute, Torderel.Connect.Contracts.Date referenceDate)
		{
			this.StimMetaAttribute = stimMetaAttribute;
			this.referenceDate = referenceDate;

			this.attributeList = new List<WriteableAttribute>();

			foreach (StimMetaAttribute subAttribute in this.StimMetaAttribute.SubAttributeArray)
			{
				switch (subAttribute.AttributeType)
				{
					case StimMetaAttribute.EAttributeType.eNormal:

						// Non-editable sub-attributes and those with field id -1 get no child, so
						// Set never writes them and the validation checks ignore them.
						if (!subAttribute.IsEditable || subAttribute.FieldId == UndefinedFieldId)
						{
							continue;
						}

						this.attributeList.Add(new StandardAttribute(subAttribute));
						break;

					case StimMetaAttribute.EAttributeType.eConnection:
						this.attributeList.Add(new ConnectionAttribute(StimMetaConnectionAttribute.CreateInstance(subAttribute.GetWrappedNativeInstance())));
						break;

					default:
						// Any attribute type other than standard or connection aborts
						// construction.
						throw new NotImplementedException();
				}
			}
		}

		#region Abstract Methods

		public override bool HasAllMandatoryValues(ValueDictionary valueDictionary)
		{
			// Mandatory checks apply only to children that carry a value: a child without any
			// value passes. With children A (no value) and B (value, all mandatory fields present)
			// the result is true. An empty list also yields true.
			return this.attributeList.All(attribute => !attribute.HasAnyValue(valueDictionary) || attribute.HasAllMandatoryValues(valueDictionary));
		}

		public override bool HasAnyValue(ValueDictionary valueDictionary)
		{
			// An empty child list yields false.
			return this.attributeList.Any(attribute => attribute.HasAnyValue(valueDictionary));
		}

		public override void Set(CDLCIEL_MainService cielMainService, BusinessObjectHierarchy businessObjectHierarchy, ValueDictionary valueDictionary)
		{
			var element = businessObjectHierarchy.GetHierarchyElementByName(this.StimMetaAttribute.AttriplexRoot);

			// If the root element has no handle, there is nothing to write, and the method returns
			// without any backend call.
			if (element.PersAggHandleIsEmpty)
			{
				return;
			}

			var persAggHandle = element.PersAggHandle;
			var attriplexOfHistoricHandle = CDLCIEL_AttributeInfo.CreateInstance(this.Attriplex);
			var attributeInfoList = CIEL_AttributeInfoList.CreateInstance();

			// The day of the reference date is dropped; month and year are cast to ushort for the
			// backend date.
			var date = Torderel.Pws.Lug.Wrap.DT.Abrechnungsdatum.CreateInstance((ushort)this.referenceDate.Month, (ushort)this.referenceDate.Year);

			foreach (var attribute in this.attributeList)
			{
				CDLCIEL_AttributeInfo attributeInfo = null;

				var connectionAttribute = attribute as ConnectionAttribute;
				if (connectionAttribute != null)
				{
					// A connection child builds its own update entry; if it returns null, nothing
					// is added for it.
					attributeInfo = connectionAttribute.GetConnectionUpdateInfo(cielMainService, businessObjectHierarchy, valueDictionary);
				}
				else
				{
					object value;
					if (valueDictionary.TryGetValue(attribute.FieldId, out value))
					{
						// Enum values are converted from their string form to the backend
						// representation before formatting; a null value is passed on as null.
						if (WriteableAttribute.IsEnum(attribute.StimMetaAttribute))
						{
							value = EnumConversion.ConvToPws(value != null ? value.ToString() : null, attribute.ClassId);
						}

						string stringValue;
						// A value that cannot be formatted for its class id stops the whole write
						// with a ConceptualException naming that field, before any backend write.
						if (!GetFormattedStringValue(value, attribute.ClassId, out stringValue))
						{
							throw new Contracts.Exceptions.ConceptualException(Contracts.GeneralConstants.Messages.FieldCouldNotBeSet(valueDictionary.GetFieldName(attribute.FieldId)));
						}

						attributeInfo = CDLCIEL_UpdateInfo.CreateInstance(attribute.Attriplex, stringValue);
					}
					else
					{
						// Fields absent from the request are read back for the same month, so the
						// array write carries their current values; if the read does not return
						// OK, the field is left out of the update.
						using (var specificAttribute = CDLCIEL_AttributeInfo.CreateInstance(attribute.Attriplex))
						{
							string persAggString;
							if (cielMainService.GetHistAttribute(persAggHandle, attriplexOfHistoricHandle, date, specificAttribute, out persAggString) == CIELDefines.WRAP_CIEL_OK)
							{
								attributeInfo = CDLCIEL_UpdateInfo.CreateInstance(attribute.Attriplex, persAggString);
							}
						}
					}
				}

				if (attributeInfo != null)
				{
					attributeInfoList.AddTail(attributeInfo);
				}
			}

			// All collected entries go to the backend in one call, with no-check intensity.
			int returnValue = cielMainService.SetHistArray(persAggHandle, attriplexOfHistoricHandle, date, attributeInfoList, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.NO_CHECK_INTENSITY));

			// A no-change result counts as success.
			if (returnValue == CIELDefines.WRAP_CIEL_HIST_NO_CHANGE)
			{
				return;
			}

			if (returnValue != CIELDefines.WRAP_CIEL_OK)
			{
				// With its own field id, the error names each child's single field id; otherwise
				// it names all field ids flattened from the children.
				if (this.FieldId != UndefinedFieldId)
				{
					throw new Contracts.Exceptions.TechnicalException(Contracts.GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.attributeList.Select(a => valueDictionary.GetFieldName(a.FieldId))));
				}
				throw new Contracts.Exceptions.TechnicalException(Contracts.GeneralConstants.Messages.OneOfFieldsCouldNotBeSet(this.FieldIds.Select(valueDictionary.GetFieldName)));
			}
		}

		#endregion

		public override int FieldId => this.StimMetaAttribute.FieldId;

		/// <summary>
		/// Flattens the children's field ids, so nested groups contribute all their leaf ids.
		/// </summary>
		public override IEnumerable<int> FieldIds => this.attributeList.SelectMany(a => a.FieldIds);

		public override int ClassId => this.StimMetaAttribute.AttributeClassId;

		public override string Attriplex => this.StimMetaAttribute.Attriplex;
	}
}
