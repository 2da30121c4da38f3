/*
 * Defines a contract for types that expose their contents as an untyped object list.
 */
using System.Collections.Generic;

namespace Contracts
{
    interface IDataContainer
    {
        /// <summary>
        /// Getter only, but callers can still add or remove items in the returned list.
        /// </summary>
        List<object> Data { get; }
    }
}
