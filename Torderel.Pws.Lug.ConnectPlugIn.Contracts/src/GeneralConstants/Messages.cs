/*
 * Builds the numbered ProcessMessage objects that the plug-in reports, each with a fixed Id, an
 * English Description and a Reason. The Internal service component region holds codes starting
 * with LN225 and always sets Reason.InternalServerError. The Contral Service Component region
 * holds codes starting with LN226 and sets BadRequest or NotFound. Every method and property
 * getter creates a new ProcessMessage on each call, so a caller may change the returned object, as
 * the exception constructors do with Severity, without affecting later callers. Texts with
 * parameters are built with string.Format and the invariant culture, so numbers and dates are
 * written the same way whatever the server's culture.
 */
using System.Globalization;
using System.Linq;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
    /// <summary>
    /// Contains localized process messages for LUG.
    /// </summary>
    [System.CLSCompliant(false)]
    public static class Messages
    {
        #region Internal service component (ISC)

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Init-Fehler von WOOR im ISC
        /// </summary>
        /// <param name="errorText">Fehlertext des Fehlers</param>
        /// <returns></returns>
        public static ProcessMessage WoorInitError(string errorText)
        {
            // errorText is inserted as given and followed by a period, so WoorInitError("timeout")
            // yields "WOOR Init error: timeout.". A null errorText leaves the slot empty, because
            // string.Format writes null arguments as nothing, giving "WOOR Init error: .".
            return new ProcessMessage
            {
                Id = "LN22500",
                Description = string.Format(CultureInfo.InvariantCulture, "WOOR Init error: {0}.", errorText),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den DeInit-Fehler von WOOR im ISC
        /// </summary>
        /// <param name="errorText">Fehlertext des Fehlers</param>
        /// <returns></returns>
        public static ProcessMessage WoorDeinitError(string errorText)
        {
            // Same shape as WoorInitError but under the next code, LN22501. The caller's text ends
            // up between "Deinit error: " and the closing period.
            return new ProcessMessage
            {
                Id = "LN22501",
                Description = string.Format(CultureInfo.InvariantCulture, "WOOR Deinit error: {0}.", errorText),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für eine Field Id die nicht gefunden werden konnte
        /// </summary>
        /// <param name="classId">Klassen-Id des Objekts das zu dieser Klasse gehoert</param>
        /// <param name="fieldId">Field Id die nicht gefunden wurde.</param>
        /// <returns></returns>
        public static ProcessMessage InvalidFieldId(int classId, int fieldId)
        {
            // The format places fieldId before classId although the parameters come in the
            // opposite order, so InvalidFieldId(100, 12322) produces "Field with id 12322 was not
            // found in class with id 100.". When no class id is known, InvalidFieldIdGlobal gives
            // the same kind of message without it.
            return new ProcessMessage
            {
                Id = "LN22502",
                Description = string.Format(CultureInfo.InvariantCulture, "Field with id {0} was not found in class with id {1}.", fieldId, classId),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für Objekt konnte nicht gespeichert werden
        /// </summary>
        /// <returns></returns>
        public static ProcessMessage SaveUnsuccessful
        {
            get
            {
                // This is a property rather than a method because the text takes no input. The
                // getter still builds a fresh object on every read, so two reads never return the
                // same instance.
                return new ProcessMessage
                {
                    Id = "LN22503",
                    Description = "The save process was not successful.",
                    Reason = Reason.InternalServerError
                };
            }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung fuer das ein leeres Objekt von der Liberty zurueck kommt
        /// </summary>
        /// <returns></returns>
        public static ProcessMessage InvalidTypeFromTorderelConnect
        {
            get
            {
                // Fixed text with no parameter. Like the other getters, it returns a new instance
                // on every read.
                return new ProcessMessage { Id = "LN22504", Description = "Type is not derived from ServiceBusObject.", Reason = Reason.InternalServerError };
            }
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für eine unbekannte Exception
        /// </summary>
        /// <param name="exception">Exception das die Fehlermeldung enthält</param>
        /// <returns></returns>
        public static ProcessMessage UnknownExceptionCause(string exception)
        {
            // The parameter is a string, so callers pass the text they want shown rather than the
            // exception object. It is appended without a trailing period, for example "The
            // following problem occured: disk full".
            return new ProcessMessage
            {
                Id = "LN22505",
                Description = string.Format(CultureInfo.InvariantCulture, "The following problem occured: {0}", exception),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Meldung die angibt, welche Funktionalität noch nicht implementiert ist.
        /// </summary>
        /// <param name="message">Nachricht darüber welche Funktionalität gerade nicht verfügbar ist.</param>
        /// <returns></returns>
        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once UnusedMember.Global
        public static ProcessMessage NotImplemented(string message)
        {
            // Both the prefix "Internal Server Error: Not implemented." and a trailing period are
            // added, so NotImplemented("export") yields "Internal Server Error: Not implemented.
            // Message: export.".
            return new ProcessMessage
            {
                Id = "LN22506",
                Description = string.Format(CultureInfo.InvariantCulture, "Internal Server Error: Not implemented. Message: {0}.", message),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt die Meldung für fehlgeschlagenes Löschen.
        /// </summary>
        public static ProcessMessage DeleteUnsuccessful
        {
            get
            {
                // Fixed text for a failed delete, reported with the same InternalServerError
                // reason as SaveUnsuccessful.
                return new ProcessMessage { Id = "LN22507", Description = "Object could not be succesfully deleted.", Reason = Reason.InternalServerError };
            }
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für enn keine Key Segmente gefunden wurden.
        /// </summary>
        public static ProcessMessage NoKeySegmentFound
        {
            get
            {
                // Together with MultipleKeySegmentsNotSupported, this message covers the two key
                // segment counts other than one: none here (LN22508) and more than one there
                // (LN22509).
                return new ProcessMessage { Id = "LN22508", Description = "No key Segment found.", Reason = Reason.InternalServerError };
            }
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für den Fall, dass ein Key mit mehr als einem Segment gefunden wurde.
        /// </summary>
        public static ProcessMessage MultipleKeySegmentsNotSupported
        {
            get
            {
                // Fixed text. No segment count is included, so the description does not say how
                // many segments were found.
                return new ProcessMessage { Id = "LN22509", Description = "Key with more than one segment not supported.", Reason = Reason.InternalServerError };
            }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, die angibt, dass eine C++ Exception aufgetreten ist.
        /// </summary>
        /// <param name="exceptionText">Die von der C++-Seite empfangene Fehlermeldung.</param>
        /// <returns></returns>
        public static ProcessMessage CppException(string exceptionText)
        {
            // Like UnknownExceptionCause, but the text is marked as coming from C++. exceptionText
            // is appended without a trailing period.
            return new ProcessMessage
            {
                Id = "LN22510",
                Description = string.Format(CultureInfo.InvariantCulture, "The following C++ exception occured: {0}", exceptionText),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung das 'OwnerId' nicht verfügbar ist.
        /// </summary>
        /// <param name="classId">Klassen-Id des Objekts das zu dieser Klasse gehoert</param>
        /// <param name="attriplex">Attriplex die nicht gefunden wurde.</param>
        /// <returns></returns>
        public static ProcessMessage OwnerIdNotSetForConnection(int classId, string attriplex)
        {
            // attriplex fills the first slot and classId the second, so
            // OwnerIdNotSetForConnection(7, "X") gives "OwnerId not set for field X in class 7.".
            return new ProcessMessage
            {
                Id = "LN22511",
                Description = string.Format(CultureInfo.InvariantCulture, "OwnerId not set for field {0} in class {1}.", attriplex, classId),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für den Fall, dass keine Hierarchiemen gefunden wurden.
        /// </summary>
        /// <param name="type">Typ der gefunden werden soll.</param>
        public static ProcessMessage HierarchyElementNotFound(System.Type type)
        {
            // type?.FullName turns a null type into a null argument, which string.Format writes as
            // nothing. The call therefore never throws on null and yields "Hierarchy element of
            // type  not found." with two spaces.
            return new ProcessMessage
            {
                Id = "LN22512",
                Description = string.Format(CultureInfo.InvariantCulture, "Hierarchy element of type {0} not found.", type?.FullName),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn die Liberty existente Daten eines Feldes nicht lesen kann, die schreibend angefasst werden sollen.
        /// </summary>
        /// <param name="fieldName">Der Name des betroffenen Feldes.</param>
        public static ProcessMessage CannotReadExistingData(string fieldName)
        {
            // fieldName is inserted as given, with no ToSnakeCase conversion, unlike
            // MandatoryFieldIsMissing and FieldCouldNotBeSet.
            return new ProcessMessage
            {
                Id = "LN22513",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot read existing data of field '{0}.", fieldName),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn es beim Zugriff auf einen Datenpfad der Liberty zu einem Fehler kam.
        /// </summary>
        /// <param name="dataPath">Vollständige Datenpfad.</param>
        /// <param name="exceptionText">Fehlertext.</param>
        public static ProcessMessage DataPathError(string dataPath, string exceptionText)
        {
            // dataPath comes first and exceptionText second. No trailing period is added, so the
            // exception text ends the description as received.
            return new ProcessMessage
            {
                Id = "LN22514",
                Description = string.Format(CultureInfo.InvariantCulture, "Error accessing data path {0}: {1}", dataPath, exceptionText),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn ein zuzugreifender Datenpfad nicht gefunden wurde.
        /// </summary>
        /// <param name="dataPath">Datenpfad der nicht gefunden wurde.</param>
        public static ProcessMessage DataPathNotFound(string dataPath)
        {
            // Unlike DataPathError, the path is quoted and no error text is carried.
            return new ProcessMessage
            {
                Id = "LN22515",
                Description = string.Format(CultureInfo.InvariantCulture, "The data path '{0}' is not available.", dataPath),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für eine Field Id die nicht gefunden werden konnte
        /// </summary>
        /// <param name="fieldId">Field Id die nicht gefunden wurde.</param>
        public static ProcessMessage InvalidFieldIdGlobal(int fieldId)
        {
            // Variant of InvalidFieldId for when no class id is known. Only the field id appears
            // in the text, for example "Field with id 5779 does not exist.".
            return new ProcessMessage
            {
                Id = "LN22517",
                Description = string.Format(CultureInfo.InvariantCulture, "Field with id {0} does not exist.", fieldId),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für eine Auffaelligkeit die nicht gefunden wurde
        /// </summary>
        /// <param name="type">Typ der Auffaelligkeit.</param>
        public static ProcessMessage PersAggNotFound(string type)
        {
            // type is a plain string here, not a System.Type, so the caller decides how the
            // element type is named. A null value prints as an empty slot.
            return new ProcessMessage
            {
                Id = "LN22518",
                Description = string.Format(CultureInfo.InvariantCulture, "Element of type {0} not found.", type),
                Reason = Reason.InternalServerError
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für eine Auffaelligkeit die nicht auf das Zielobjekt gesetzt werden konnte
        /// </summary>
        /// <param name="property">Property die nicht gesetzt werden konnte.</param>
        /// <param name="value">Value-reference die dem Property zugewiesen werden sollte.</param>
        public static ProcessMessage TypeMismatch(System.Reflection.PropertyInfo property, object value)
        {
            // Each of the four slots has its own null fallback, so a null property or value never
            // throws. A null property gives "<unknown>" for both name and type, and a null value
            // gives "<null>" and "<unknown>". For example, property Count of type System.Int32
            // with value "abc" yields "Cannot assign property Count of type System.Int32 with
            // value abc of type System.String".
            return new ProcessMessage
            {
                Id = "LN22519",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot assign property {0} of type {1} with value {2} of type {3}", property?.Name ?? "<unknown>", property?.PropertyType.FullName ?? "<unknown>",
                                            value?.ToString() ?? "<null>", value?.GetType().FullName ?? "<unknown>"),
                Reason = Reason.InternalServerError
            };
        }

        #endregion

        #region Contral Service Component (CSC)

        /// <summary>
        /// Erstellt eine Prozessmeldung, das die Anwendung im Client-Customizing gesperrt ist.
        /// </summary>
        public static ProcessMessage AppLocked
        {
            // The text speaks of a missing permission, yet the Reason is NotFound, the same reason
            // as the lookup messages LN22621 to LN22625, not BadRequest like most of this region.
            get { return new ProcessMessage { Id = "LN22600", Description = "You do not have the permission to access the application.", Reason = Reason.NotFound }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein generisches Objekt das nicht korrekt ist.
        /// </summary>
        /// <param name="typeName">Name der Klasse.</param>
        /// <returns></returns>
        public static ProcessMessage NotValid(string typeName)
        {
            // The text refers to a message list for details. The detail messages themselves are
            // not part of this object, and only the quoted typeName is included.
            return new ProcessMessage
            {
                Id = "LN22601",
                Description = string.Format(CultureInfo.InvariantCulture, "The data of the object '{0}' is not valid. See message list for details.", typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn eines oder mehrere (Pflicht-)Felder nicht gesetzt werden konnten.
        /// </summary>
        /// <param name="fieldNames">Name der Felder.</param>
        public static ProcessMessage OneOfFieldsCouldNotBeSet(System.Collections.Generic.IEnumerable<string> fieldNames)
        {
            // Null and empty names are dropped before ToSnakeCase is applied, so the extension
            // never sees them, and the remaining names are joined with ", ". With { "Iban", null,
            // "", "Bic" }, only "Iban" and "Bic" are converted and joined. An empty or all-empty
            // list still produces a message whose name list is empty. A null fieldNames makes
            // Where throw ArgumentNullException.
            return new ProcessMessage
            {
                Id = "LN22602",
                Description = string.Format(CultureInfo.InvariantCulture, "One or more of the following fields could not be set: {0}.", string.Join(", ", fieldNames.Where(fieldName => !string.IsNullOrEmpty(fieldName)).Select(fieldName => fieldName.ToSnakeCase()))),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein ungueltigen historischen Daten alpha
        /// </summary>
        /// <param name="typeName">Type-Name des Objektes bei dem das ungueltige Datum aufgetreten ist.</param>
        /// <param name="value">Ungueltiger Wert der als historisches Datum versucht wurde zu setzen.</param>
        public static ProcessMessage InvalidHistDate(string typeName, string value)
        {
            // The parameters are reversed in the text: value fills the first slot and typeName the
            // second. InvalidHistDate("Account", "2x") gives "The given historical date 2x for
            // object Account is not valid.". Because value is a string, the rejected input is
            // shown unparsed.
            return new ProcessMessage
            {
                Id = "LN22603",
                Description = string.Format(CultureInfo.InvariantCulture, "The given historical date {0} for object {1} is not valid.", value, typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn die Liberty ein Objekt schreiben möchte, in dem Felder beschrieben werden, die vom Typ read-only sind.
        /// </summary>
        /// <param name="fieldName">Der Name des betroffenen Feldes.</param>
        public static ProcessMessage FieldIsReadOnly(string fieldName)
        {
            // fieldName is shown quoted and unconverted. Compare FieldCouldNotBeSet, which passes
            // the name through ToSnakeCase.
            return new ProcessMessage
            {
                Id = "LN22604",
                Description = string.Format(CultureInfo.InvariantCulture, "The field '{0}' cannot be written.", fieldName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass ein Mussfeld nicht gesetzt wurde.
        /// </summary>
        /// <param name="fieldName">Fieldname des fehlenden Felds.</param>
        public static ProcessMessage MandatoryFieldIsMissing(string fieldName)
        {
            // fieldName goes through ToSnakeCase before formatting, so the text shows the name in
            // that form rather than as passed. How a null name is handled depends on that
            // extension.
            return new ProcessMessage
            {
                Id = "LN22605",
                Description = string.Format(CultureInfo.InvariantCulture, "The mandatory field '{0}' was not transmitted.", fieldName.ToSnakeCase()),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung wenn Mussfelder nicht besetzt sind.
        /// </summary>
        public static ProcessMessage OneOrMoreMandatoryFieldsAreMissing
        {
            // Summary form of MandatoryFieldIsMissing that names no fields.
            get { return new ProcessMessage { Id = "LN22606", Description = "One or more mandatory fields are missing.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für eine ungültige Mandaten ID
        /// </summary>
        public static ProcessMessage ClientIdInvalid
        {
            // Fixed text that leaves out the rejected id. Compare InvalidClientGuid, which echoes
            // the value.
            get { return new ProcessMessage { Id = "LN22607", Description = "The client's id is not valid.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein ungueltigen Referenzdatum
        /// </summary>
        /// <param name="value">Ungueltiger Wert der als Referenzdatum versucht wurde zu setzen.</param>
        public static ProcessMessage InvalidReferenceDate(string value)
        {
            // value is a string, so the rejected input is shown as received. ReferenceDateMissing
            // covers the case where no value was given at all.
            return new ProcessMessage
            {
                Id = "LN22608",
                Description = string.Format(CultureInfo.InvariantCulture, "The given reference date {0} is not valid.", value),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein generisches Objekt Create-Aufruf das nicht funktioniert hat.
        /// </summary>
        /// <param name="typeName">Name der Klasse.</param>
        /// <returns></returns>
        public static ProcessMessage CannotCreateObject(string typeName)
        {
            // Create-only counterpart of CannotCreateOrUpdateObject (LN22610). Both quote the type
            // name and report BadRequest.
            return new ProcessMessage
            {
                Id = "LN22609",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot create object of type '{0}'.", typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein generisches Objekt Create-Aufruf das nicht funktioniert hat.
        /// </summary>
        /// <param name="typeName">Name der Klasse.</param>
        /// <returns></returns>
        public static ProcessMessage CannotCreateOrUpdateObject(string typeName)
        {
            // Same shape as CannotCreateObject but with its own id, so the combined
            // create-or-update case can be told apart by Id alone.
            return new ProcessMessage
            {
                Id = "LN22610",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot create or update object of type '{0}'.", typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für ein generisches Objekt READ-Aufruf das nicht funktioniert hat.
        /// </summary>
        /// <param name="typeName">Name der Klasse.</param>
        /// <returns></returns>
        public static ProcessMessage CannotReadObject(string typeName)
        {
            // A failed read is reported here with BadRequest. ObjectNotFound, which also names the
            // missing key, reports NotFound instead.
            return new ProcessMessage
            {
                Id = "LN22611",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot read object of type '{0}'.", typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass ein neuer historischer Eintrag nicht geschrieben werden kann.
        /// </summary>
        /// <param name="typeName">Name des Objekt-Typs.</param>
        public static ProcessMessage CannotAddHistoricalEntry(string typeName)
        {
            // typeName is quoted, but no date or key is included, so the text does not say which
            // historical entry failed.
            return new ProcessMessage
            {
                Id = "LN22612",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot add new historical entry for object '{0}'.", typeName),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung wenn das Referenzdatum fehlt.
        /// </summary>
        public static ProcessMessage ReferenceDateMissing
        {
            // Counterpart to InvalidReferenceDate for when there is no value to show.
            get { return new ProcessMessage { Id = "LN22613", Description = "The reference date is missing.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, die angibt, dass ein Enum nicht gefunden wurde.
        /// </summary>
        /// <param name="enumText">Text mit den unbekannten Enum.</param>
        /// <returns></returns>
        public static ProcessMessage EnumNotFound(string enumText)
        {
            // enumText is inserted unquoted and as given.
            return new ProcessMessage
            {
                Id = "LN22614",
                Description = string.Format(CultureInfo.InvariantCulture, "The enum {0} is not valid.", enumText),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessnachricht für eine ungültige Client Guid
        /// </summary>
        /// <param name="guid">Die ungültige mandanten Guid.</param>
        /// <returns></returns>
        public static ProcessMessage InvalidClientGuid(string guid)
        {
            // The guid arrives as a string and is shown quoted exactly as received, so a value
            // that could not be parsed can still be echoed back.
            return new ProcessMessage
            {
                Id = "LN22615",
                Description = string.Format(CultureInfo.InvariantCulture, "Client guid '{0}' is not valid.", guid),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn ein Feld über den Setter nicht gesetzt werden konnte.
        /// </summary>
        /// <param name="fieldName">Name des Feldes.</param>
        public static ProcessMessage FieldCouldNotBeSet(string fieldName)
        {
            // fieldName is converted with ToSnakeCase, as in MandatoryFieldIsMissing, so both
            // messages name fields the same way.
            return new ProcessMessage
            {
                Id = "LN22616",
                Description = string.Format(CultureInfo.InvariantCulture, "The field '{0}' could not be set.", fieldName.ToSnakeCase()),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass die gegebene Id nicht korrekt ist.
        /// </summary>
        public static ProcessMessage IdNotValid
        {
            // Fixed text without the id. MalformedObjectId is the variant that echoes the value.
            get { return new ProcessMessage { Id = "LN22617", Description = "The given id is not valid.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass fehlende Felder des Quellobjektes übergeben wurden.
        /// </summary>
        public static ProcessMessage ObjectToWriteNotComplete
        {
            get { return new ProcessMessage { Id = "LN22618", Description = "Not all necessary fields are transmitted.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass der ObjectId der falsche Typ hinterlegt ist.
        /// </summary>
        /// <param name="objectId">ObjectId des fehlerhaften Objektes.</param>
        public static ProcessMessage MalformedObjectId(string objectId)
        {
            // objectId is shown in quotes as received, so leading or trailing spaces in the input
            // stay visible.
            return new ProcessMessage
            {
                Id = "LN22619",
                Description = string.Format(CultureInfo.InvariantCulture, "The objectId '{0}' is malformed.", objectId),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn versucht wird, ein Entstehungsdatum zu ändern.
        /// </summary>
        public static ProcessMessage DateOfEmergenceChanged
        {
            get { return new ProcessMessage { Id = "LN22620", Description = "The date of emergence must not be changed.", Reason = Reason.BadRequest }; }
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für den Fall, dass keine historischen Eintraege gelesen werden konnten.
        /// </summary>
        /// <param name="typeName">Name des ServiceBusObject.</param>
        public static ProcessMessage NoHistoricalEntriesFound(string typeName)
        {
            // First of the NotFound messages in this region. typeName is quoted.
            return new ProcessMessage
            {
                Id = "LN22621",
                Description = string.Format(CultureInfo.InvariantCulture, "No historical entries found for object '{0}'.", typeName),
                Reason = Reason.NotFound
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für einen fehlgeschlagenen Read.
        /// </summary>
        /// <param name="objectName">Name des ServiceBusObject.</param>
        /// <param name="keyId">Der Key.</param>
        public static ProcessMessage ObjectNotFound(string objectName, string keyId)
        {
            // objectName fills the first slot and keyId the second, both unquoted, so
            // ObjectNotFound("Account", "42") gives "Could not find object of type Account with id
            // 42.".
            return new ProcessMessage
            {
                Id = "LN22622",
                Description = string.Format(CultureInfo.InvariantCulture, "Could not find object of type {0} with id {1}.", objectName, keyId),
                Reason = Reason.NotFound
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung für einen fehlgeschlagenen List-Aufruf.
        /// </summary>
        /// <param name="objectName">Name des ServiceBusObject.</param>
        public static ProcessMessage NoObjectsFound(string objectName)
        {
            // List counterpart of ObjectNotFound, without a key.
            return new ProcessMessage
            {
                Id = "LN22623",
                Description = string.Format(CultureInfo.InvariantCulture, "No objects of type {0} found.", objectName),
                Reason = Reason.NotFound
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn keine zentrale Torderel-GUID ermittelt werden konnte.
        /// </summary>
        /// <param name="clientNumber">Mandantennummer.</param>
        public static ProcessMessage NoCentralGuidForClient(int? clientNumber)
        {
            // clientNumber is a nullable int. A null value formats as an empty slot, giving "No
            // central guid found for client ." instead of throwing, and 12 gives "No central guid
            // found for client 12.".
            return new ProcessMessage
            {
                Id = "LN22624",
                Description = string.Format(CultureInfo.InvariantCulture, "No central guid found for client {0}.", clientNumber),
                Reason = Reason.NotFound
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn keine SpecialConnectionKey zum übergebenen Attriplex konfiguriert wurde.
        /// </summary>
        /// <param name="attriplex">Attriplex.</param>
        public static ProcessMessage InvalidSpecialConnectionKey(string attriplex)
        {
            // attriplex is shown unquoted and as given.
            return new ProcessMessage
            {
                Id = "LN22625",
                Description = string.Format(CultureInfo.InvariantCulture, "Could not find SpecialConnectionKey with attriplex {0}.", attriplex),
                Reason = Reason.NotFound
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn ein Attribut ungleich zu einem anderen ist.
        /// </summary>
        /// <param name="typeName1">Typname des ersten Datenobjektes.</param>
        /// <param name="typeName2">Typename des zweiten Datenobjekets.</param>
        /// <param name="value1">Attributwert des ersten Datenobjektes.</param>
        /// <param name="value2">Attributwert des zweiten Datenobjektes.</param>
        public static ProcessMessage IdMismatch(string typeName1, string typeName2, string value1, string value2)
        {
            // Slots are filled in the order typeName1, value1, typeName2, value2, not in parameter
            // order, so each type is followed by its own value. IdMismatch("Employee", "Account",
            // "7", "9") yields "The ids of type Employee (7) and Account (9) mismatch.".
            return new ProcessMessage
            {
                Id = "LN22626",
                Description = string.Format(CultureInfo.InvariantCulture, "The ids of type {0} ({1}) and {2} ({3}) mismatch.", typeName1, value1, typeName2, value2),
                Reason = Reason.BadRequest
            };
        }

        /// <summary>
        /// Erstellt eine Prozessmeldung, wenn das Referenzdatum kleiner als der erste Abrechnungsmonat des Mandanten ist.
        /// </summary>
        /// <param name="date1">Eingegebenes Referenzdatum.</param>
        /// <param name="date2">Erster Abrechnungsmonat.</param>
        public static ProcessMessage ReferenceDateBeforeAccountingMonth(System.DateTime date1, System.DateTime date2)
        {
            // date1 is the given reference date and date2 the first accounting month. Both are
            // formatted with the invariant culture's default DateTime pattern, which is
            // month/day/year plus a time, so the text includes a time part even for whole-month
            // values.
            return new ProcessMessage
            {
                Id = "LN22627",
                Description = string.Format(CultureInfo.InvariantCulture, "The reference date {0} must be later than the first possible accounting month {1}.", date1, date2),
                Reason = Reason.BadRequest
            };
        }
        /// <summary>
        /// Message within the PlugIns Messagetable if a field does not exist within the Userfields of the Database.
        /// </summary>
        /// <param name="fieldName">Name of the Field</param>
        public static ProcessMessage FieldDoesNotExist(string fieldName)
        {
            // fieldName is shown unquoted and unconverted.
            return new ProcessMessage
            {
               
                Id = "LN22628",
                Description = string.Format(CultureInfo.InvariantCulture, "The field {0} does not exist.", fieldName),
                Reason = Reason.BadRequest
            };
        }
        #endregion
    }
}
