// Part of the server stand-in: BllService.asmx. Its methods are plain public methods named as the
// proxy's web methods, with the proxy's parameter names.
namespace StubServer
{
    public partial class BllService : ServiceBase
    {
    }
}
