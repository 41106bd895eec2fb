// The shared functions' namespace, imported by the data layer's entities.
namespace CommonObjects.Functions
{
}
