// The namespace of the site's client resources, imported by the data layer's entities.
namespace DynamicDataHelpers.ClientResources
{
}
