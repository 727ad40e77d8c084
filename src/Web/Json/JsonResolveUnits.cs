/*
 * Applies prompt values sent by the client, as a JSON array, to a list of prompt units. Each array
 * element names a unit by GUID and carries its prompts, each with a GUID, an isNull flag and a
 * values array. toResolveUnits finds the matching unit, and toResolveUnit then sets CurrentValues
 * on each matching prompt, changing the units in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using static AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common.IPromptInfo_Constants;
using static AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common.IPromptValue_Constants;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Json
{
    internal class JsonResolveUnits : JsonArray
    {
        private static readonly string VALUES      = "values";
        private static readonly string ID          = "id";
        private static readonly string PROMPTS     = "prompts";
        private static readonly string IS_NULL     = "isNull";

        /// <summary>
        /// Create a JSONResolveUnits object from a JSON array
        /// </summary>
        /// <param name="promptData">Source PromptData array.</param>
        /// <returns>JSONResolveUnits</returns>
        public static JsonResolveUnits Create(JsonArray promptData)
        {
            return new JsonResolveUnits(promptData);
        }

        private JsonResolveUnits(JsonArray promptData)
        {
            // Copies the elements one by one; the foreach casts each element to JsonObject, so an
            // element of any other type throws InvalidCastException.
            foreach (JsonObject item in promptData)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Set values of the prompts
        /// </summary>
        public IList<IPromptUnit> toResolveUnits(IList<IPromptUnit> promptUnits)
        {
            foreach (JsonObject jsonUnitObj in this)
            {
                String id = jsonUnitObj.GetString(ID);
                // new Guid throws FormatException when the id string is not in a GUID format.
                Guid guId = new Guid(id);

                JsonArray promptsArray = jsonUnitObj.GetJsonArray(PROMPTS);

                IPromptUnit promptUnit = null;
                // A linear search keeps the first unit whose UUID matches; with no match
                // promptUnit stays null, and toResolveUnit then ignores this JSON unit.
                foreach (IPromptUnit unit in promptUnits)
                {
                    if (unit.UUID.Equals(guId))
                    {
                        promptUnit = unit;
                        break;
                    }
                }

                // set the prompt values in prompt unit
                toResolveUnit(promptUnit, promptsArray);
            }

            // Returns the same list that was passed in, now holding the updated units.
            return promptUnits;
        }

        private void toResolveUnit(IPromptUnit promptUnit, JsonArray promptsArray)
        {
            if (promptUnit == null)
                return;

            // prompts loop
            foreach (JsonObject prompts in promptsArray)
            {
                String idPrompt = prompts.GetString(ID);
                Guid guIdPrompt = new Guid(idPrompt);

                IPromptInfo prompt = promptUnit.GetPrompt(guIdPrompt);
                // An unknown prompt id returns from the method, so the remaining prompts of this
                // unit are not applied.
                if (prompt == null)
                    return;

                bool isNull = prompts.GetBoolean(IS_NULL);
                IPromptValueList promptValuesList = null;
                if (isNull)
                {
                    // A null prompt gets a one-element list that holds the shared NULL prompt
                    // value, not an empty list.
                    promptValuesList = new PromptValueList();
                    ((ICollection<IPromptValue>)promptValuesList).Add((IPromptValue)FenraBex.Clients.CRPrompting.CRPromptValue.NULL);
                }
                else
                {
                    JsonArray valueArray = prompts.GetJsonArray(VALUES);
                    JsonPromptValues jsonValues = JsonPromptValues.Create(valueArray);
                    // The target prompt is passed to the conversion, so the raw JSON values are
                    // turned into a value list for that prompt.
                    promptValuesList = jsonValues.ToPromptValueList(prompt);
                }

                // Replaces the prompt's current values rather than adding to them.
                prompt.CurrentValues = promptValuesList;
            }// end of prompts loop
        }
    }
}
