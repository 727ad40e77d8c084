/*
 * Declares a single method for types that produce their own JSON string.
 */
namespace AlraLios.Shared.Json
{
    public interface IJsonString
    {
        string ToJsonString();
    }
}
