/*
 * Serializes take-action results for the client in one of two shapes chosen by event type: for a
 * get event, the list of available actions; for an invoke event, either the resulting URL or an
 * error message.
 */
namespace AlraLios.Web.Render
{
    using System;
    using AlraLios.Web.Components;
    using AlraLios.ReportSource.EnterpriseTakeActionService;
    using AlraLios.Shared.Json;

internal class TakeActionRenderer : IComponentRenderer
{
        private static readonly string RESPONSE_ACTIONS = "actions";
        private static readonly string RESPONSE_ACTIONNAME = "actionName";
        private static readonly string RESPONSE_ACTIONID = "actionId";
        private static readonly string RESPONSE_ACTIONURL = "actionURL";
        private static readonly string RESPONSE_ACTIONERROR = "actionError";

    public JsonObject GetJSONObject(IComponent component)
    {
        if (!(component is TakeActionComponent)) throw new ArgumentException();
        JsonObject result = null;
        TakeActionComponent takeActionComponent = (TakeActionComponent)component;

        if (TakeActionComponent.EVENT_ACTION_GET.Equals(takeActionComponent.EventType))
        {
            JsonArray actions = new JsonArray();

            // Each action is sent as actionName plus actionId, and actionId carries the action's
            // TargetLink.
            foreach (RRIAction action in takeActionComponent.Actions)
            {
                string actionName = action.Name;
                string actionId = action.TargetLink;

                JsonObject json = new JsonObject();
                json.Set(RESPONSE_ACTIONNAME, actionName);
                json.Set(RESPONSE_ACTIONID, actionId);

                actions.Add(json);
            }

            result = new JsonObject();
            result.Set(RESPONSE_ACTIONS, actions);
        }
        else if (TakeActionComponent.EVENT_ACTION_INVOKE.Equals(takeActionComponent.EventType))
        {
            result = new JsonObject();
            // When Url is null, ErrorMsg is sent under actionError instead of actionURL.
            if (null != takeActionComponent.Url) result.Set(RESPONSE_ACTIONURL, takeActionComponent.Url);
            else result.Set(RESPONSE_ACTIONERROR, takeActionComponent.ErrorMsg);
        }

        // An event type matching neither constant leaves result null, so null is returned and no
        // actionServiceState is added; both known types carry it.
        if(null != result) result.Set("actionServiceState", takeActionComponent.GetActionServiceState());

        return result;
    }
}
}
