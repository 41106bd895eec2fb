// The test library's rules namespace, imported by the recorder plug-in; the rules that the plug-in calls are
// the Dropthings ones (Dropthings.Test.Rules).
namespace Inventory.Test.Library.Rules
{
}
