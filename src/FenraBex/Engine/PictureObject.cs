/*
 * Adds no members to ReportObject; only its own assembly can construct it.
 */
namespace

AlraLios.FenraBex.Engine
{
public class PictureObject : AlraLios.FenraBex.Engine.ReportObject
    {
    internal PictureObject()
        {
        }
    }
}
