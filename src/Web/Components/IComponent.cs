using System;
using System.ComponentModel;
using AlraLios.Web;
using AlraLios.Web.Render;
using AlraLios.Shared;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Components {
    /// <summary>
    /// This is the top-level interface for Component classes
    /// </summary>
    internal interface IComponent
    {
        /// <summary>
        /// This is an indicator to determine if we need to render.
        /// </summary>
        Boolean NeedsRendering
        {
            // Settable so the owner can clear it once rendered and set it again when the state
            // changes.
            get;
            set;
        }

        /// <summary>
        /// Return the Viewer Container
        /// </summary>
        ViewerContainer ViewerContainer
        {
            // Read-only; the component gets its container from its owner and cannot swap it.
            get;
        }

        /// <summary>
        /// Returns the JSON object of the component.
        /// </summary>
        JsonObject GetJSONObject();

        /// <summary>
        /// Handles the events whose arguments are given as a Json Object.
        /// </summary>
        /// <param name="jsonEventArgs"></param>
        void HandleEvents(JsonObject jsonEventArgs);
    }
}
