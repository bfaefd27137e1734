// Stand-in for the camera snapshot service (a device; there is no camera here): the type the camera image form names.
namespace ValvoTix.Service.ControlService
{
    /// <summary>Camera snapshot service: one picture from a camera.</summary>
    public class OneShot
    {
    }
}
