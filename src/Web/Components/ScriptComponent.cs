using AlraLios.Shared.Json;
using System.Collections;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Summary description for ScriptComponent.
    /// </summary>
    internal class ScriptComponent
    {
        private readonly string _constructor;
        private JsonObject _args;
        private JsonArray _children;

        public ScriptComponent(string constructor)
        {
            _constructor = constructor;
            _args = new JsonObject();
            _children = new JsonArray();
        }
        
        /// <summary>
        /// Add a new argument 
        /// </summary>
        /// <param name="name">Name of argument.</param>
        /// <param name="value">Value of argument.</param>
        public void AddArgument(string name, object value)
        {
            Arguments.Set(name, value);
        }
        public void AddArgument(string name, int value)
        {
            Arguments.Set(name, value);
        }
        public void AddArgument(string name, bool value)
        {
            Arguments.Set(name, value);
        }
        public void AddArgument(string name, double value)
        {
            Arguments.Set(name, value);
        }
        public void AddArgument(string name, long value)
        {
            Arguments.Set(name, value);
        }

        private JsonObject Arguments { get { return _args; } }
        private JsonArray Children { get { return _children; } }
        private string Constructor { get { return _constructor; } }

        /// <summary>
        /// Add a JS object to the list of children
        /// </summary>
        /// <param name="child">JsonObject representing the child to add.</param>
        public void AddChild(JsonObject child)
        {
            // Null children are skipped and never added.
            if (child != null)
                Children.Add(child);
        }

        /// <summary>
        /// Add a JS object to the list of children
        /// </summary>
        /// <param name="child">ScriptComponent representing the child to add.</param>
        public void AddChild(ScriptComponent child)
        {
            if (child != null)
                Children.Add(child.toJSON());
        }

        /// <summary>
        /// Return an equivalent JSON object.
        /// </summary>
        /// <returns>JsonObject containing the JSON representation.</returns>
        public JsonObject toJSON()
        {
            JsonObject jsObj = new JsonObject();
            jsObj.Set("cons", Constructor);
            if (Arguments.Length > 0)
                jsObj.Set("args", Arguments);
            if (Children.Length > 0)
                jsObj.Set("children", (ICollection)Children);
            return jsObj;
        }
    }
}
