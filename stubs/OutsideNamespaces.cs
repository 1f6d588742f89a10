// Stand-in for two outside libraries that the program names in using directives
// (Shared in ReceiverCommunication_Titan.cs, DotNetUtilities in MainControl.cs) but calls nothing from.
// The namespaces are declared empty so that those directives resolve.
namespace Shared
{
}

namespace DotNetUtilities
{
}
