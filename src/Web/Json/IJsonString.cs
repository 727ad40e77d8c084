using System.Runtime.CompilerServices;

/***********************************************
 *  This file contains all namespace level items
 *  dedicated to the JSON serialization component
 * ********************************************/

namespace AlraLios.Web.Json
{
    /// <summary>
    /// An interface that can generate JSON strings
    /// </summary>
    internal interface IJsonString
    {
        /// <summary>
        /// Implementers return the object's own JSON text so callers can embed it without a
        /// separate serializer.
        /// </summary>
        string ToJsonString();
    }
}
