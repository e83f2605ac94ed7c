// Stand-in for the LitJson library (namespace LitJson): the scripts only name it in using directives and call
// nothing in it, so this keeps the namespace. The AnyThink SDK's own copy is stubs/AnyThinkAds/LitJson.cs.
namespace LitJson
{
    internal static class Placeholder { }
}
