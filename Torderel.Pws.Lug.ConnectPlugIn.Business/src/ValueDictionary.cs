/*
 * Holds incoming field values keyed by field id, together with each field's name so that error
 * messages can name the field. Two dictionaries share the same keys. Add writes to both and
 * RemoveElement removes from both, which keeps them in step. Lookups, enumeration and the indexer
 * read only the values. Names are reached only through GetFieldName.
 */
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    /// <summary>
    /// Represents a collection of key/value pairs. The key is a busineess logic field Id.
    /// </summary>
    internal sealed class ValueDictionary : IEnumerable<KeyValuePair<int, object>>
    {
        #region Private fields

        /// <summary>
        /// Represents a collection of key/value pairs. The key is a PlugIn field id.
        /// </summary>
        private readonly Dictionary<int, object> valueDictionary;

        /// <summary>
        /// Maps PlugIn field id to field name.
        /// </summary>
        private readonly Dictionary<int, string> reverseFieldIdLookup;

        #endregion

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueDictionary" /> class.
        /// </summary>
        public ValueDictionary()
        {
            // Both maps start empty and are only changed together through Add and RemoveElement.
            this.valueDictionary = new Dictionary<int, object>();
            this.reverseFieldIdLookup = new Dictionary<int, string>();
        }

        /// <summary>
        /// Adds the specified value for the field using the key.
        /// </summary>
        /// <param name="key"> The field key (PlugIn field id) of the value to set. </param>
        /// <param name="value"> The value of the field to add. </param>
        /// <param name="fieldName"> The name of the field. </param>
        public void Add(int key, object value, string fieldName)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key. Because the value is
            // added first, a duplicate throws before the name map is touched, so both maps keep
            // the same keys. Null values are accepted.
            this.valueDictionary.Add(key, value);
            this.reverseFieldIdLookup.Add(key, fieldName);
        }

        /// <summary>
        /// Gets the value for the given field.
        /// </summary>
        /// <param name="key"> The field key (PlugIn field id) of the value to get. </param>
        /// <param name="value"> The value of the field. </param>
        /// <returns>True, if dictionary contains key. Otherwise, false.</returns>
        public bool TryGetValue(int key, out object value)
        {
            // On a missing key the out value is null and the result is false.
            return this.valueDictionary.TryGetValue(key, out value);
        }

        /// <summary>
        /// Gets the value name for the given field.
        /// </summary>
        /// <param name="key">The field key (PlugIn field id) of the value to get.</param>
        /// <returns>The name of the field or null, if dictionary doesn't contain the key.</returns>
        public string GetFieldName(int key)
        {
            // TryGetValue already leaves fieldName null on a miss, so a missing key yields null.
            // Error messages built from it then carry no name.
            return !this.reverseFieldIdLookup.TryGetValue(key, out string fieldName) ? null : fieldName;
        }

        /// <summary>
        /// Remove that element with the given key.
        /// </summary>
        /// <param name="key">The field key (PlugIn field id) of the value to remove.</param>
        public bool RemoveElement(int key)
        {
            // Removing a missing key throws from neither map, so the result only reports whether a
            // value was present.
            this.reverseFieldIdLookup.Remove(key);
            return this.valueDictionary.Remove(key);
        }

        #endregion

        #region IEnumerable implementation

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="ValueDictionary" />.
        /// </summary>
        public IEnumerator<KeyValuePair<int, object>> GetEnumerator()
        {
            // The inner Dictionary's enumerator is handed out directly, so calling Add or
            // RemoveElement while enumerating makes the enumerator throw
            // InvalidOperationException.
            return this.valueDictionary.GetEnumerator();
        }

        #endregion

        #region IEnumerable implementation

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="ValueDictionary" />.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration delegates to the generic enumerator, so both see the same
            // pairs.
            return this.GetEnumerator();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the object for the given field.
        /// </summary>
        /// <param name="key">The field key (PlugIn field id) of the value to get.</param>
        /// <returns>This instance of the object.</returns>
        public object this[int key]
        {
            get
            {
                // Unlike TryGetValue, a missing key throws KeyNotFoundException here.
                return this.valueDictionary[key];
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Determines, if the dictionary contains the given key.
        /// </summary>
        /// <param name="key">The field key (PlugIn field id) of the value to get.</param>
        /// <returns>True, if dictionary contains key. Otherwise, false.</returns>
        public bool ContainsKey(int key)
        {
            // Also true for keys stored with a null value, which is what the mandatory checks rely
            // on.
            return this.valueDictionary.ContainsKey(key);
        }

        #endregion
    }
}
