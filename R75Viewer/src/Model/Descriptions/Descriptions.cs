// The viewer's files import this namespace; nothing in them uses a type from it.
namespace R75Viewer.Model.Descriptions
{
}
